/*
 * Shows an on-screen box with frame rate and memory figures. While the component is enabled, a
 * coroutine wakes every interval seconds and measures frames per unscaled second. It then asks
 * UpdateFPS and UpdateMemory to write text into reusable builders. Each of those methods reports
 * whether anything changed, and only then is the cached string replaced. OnGUI just draws the
 * cached strings on every GUI pass, so the text is rebuilt at most once per interval rather than
 * every frame.
 */
using System;
using System.Collections;
using System.Text;
using UnityEngine;
using UnityEngine.Profiling;

namespace ExtraFoundation.Components
{
    /// <summary>
    /// FPS 与内存工具
    /// </summary>
    public sealed class PerformanceStatistics : MonoBehaviour
    {
        /// <summary>
        /// Prefixes written before each value; memory lines are closed with TXT_MEM_END.
        /// </summary>
        private const string TXT_FPS_FPS = "FPS: ";
        private const string TXT_FPS_AVG = "AVG: ";
        private const string TXT_FPS_MIN = "MIN: ";
        private const string TXT_FPS_MAX = "MAX: ";
        private const string TXT_MEM_MONO = "MONO: ";
        private const string TXT_MEM_ALLOC = "ALLOC: ";
        private const string TXT_MEM_TOTAL = "TOTAL: ";
        private const string TXT_MEM_END = " MB";
        private const string TXT_Ping = "Ping: ";

        /// <summary>
        /// 刷新时间执教（越短刷新越频繁，也越耗费资源）
        /// </summary>
        [SerializeField] private float interval = 0.5f;

        /// <summary>
        /// 偏移
        /// </summary>
        [SerializeField] private Vector2 offset = new Vector2(0.005f, 0.005f);

        /// <summary>
        /// FPS平均值的样本数量
        /// </summary>
        [Range(0, 100), SerializeField] private int averageSamples = 50;

        /// <summary>
        /// State for the average: a sample count, the running mean, and a ring buffer of
        /// averageSamples slots that is used when averageSamples is above zero.
        /// </summary>
        private int currentAverageSamples;
        private float currentAverageRaw;
        private float[] accumulatedAverageSamples;
        private float lastMillisecondsValue;
        private int lastAverageValue;
        private float lastAverageMillisecondsValue;

        /// <summary>
        /// Builders are emptied and refilled each interval instead of being reallocated.
        /// </summary>
        private StringBuilder fpsBuilder = new StringBuilder(256);
        private StringBuilder memBuilder = new StringBuilder(256);

        /// <summary>
        /// Last built texts that OnGUI draws; an empty ping text hides the ping row.
        /// </summary>
        private string fpsContent = string.Empty;
        private string memContent = string.Empty;
        private string pingContent = string.Empty;

        /// <summary>
        /// Previous memory readings, held as raw bytes when UpdateMemory runs precise and as whole
        /// megabytes otherwise.
        /// </summary>
        private long lastTotalValue = 0;
        private long lastAllocatedValue = 0;
        private long lastMonoValue = 0;

        private GUIStyle style = null;

        private Func<int> getPing = null;
        private int lastPing = -1;

        private void OnEnable()
        {
            // Started by name so that OnDisable can stop the same coroutine by that name.
            base.StartCoroutine("UpdateCounters");
        }

        private void OnDisable()
        {
            base.StopCoroutine("UpdateCounters");
        }

        private IEnumerator UpdateCounters()
        {
            while (true)
            {
                // Time and frame count are sampled before the wait so the rate covers the real
                // elapsed time; for example, 30 frames over 0.5 unscaled seconds gives 60 FPS.
                float previousUpdateTime = Time.unscaledTime;
                int previousUpdateFrames = Time.frameCount;

                yield return new WaitForSeconds(interval);

                float timeElapsed = Time.unscaledTime - previousUpdateTime;
                int framesChanged = Time.frameCount - previousUpdateFrames;
                float currentFPS = framesChanged / timeElapsed;

                // Setting Length to zero empties the builder while keeping its capacity.
                this.fpsBuilder.Length = 0;
                // force is passed as true, so both texts are rebuilt every interval even when the
                // values did not change.
                bool fpsDirty = UpdateFPS(this.fpsBuilder, true, currentFPS, true);
                if (fpsDirty)
                {
                    this.fpsContent = this.fpsBuilder.ToString();
                }

                this.memBuilder.Length = 0;
                bool memDirty = UpdateMemory(this.memBuilder, true, true);
                if (memDirty)
                {
                    this.memContent = this.memBuilder.ToString();
                }
            }
        }

        private void OnGUI()
        {
            // The box is 5.5 lines tall (99 px at 18 px per line), and one line taller when a ping
            // text is present.
            float lineHeight = 18;
            float height = lineHeight * 5.5f;
            if (!string.IsNullOrEmpty(this.pingContent))
                height = lineHeight * 6.5f;

            Rect rect = new Rect();
            // The offset is a fraction of the screen size, so the box sits near the bottom-left
            // corner; 0.005 on a 1920-wide screen is 9.6 px.
            rect.x = this.offset.x * Screen.width;
            rect.y = Screen.height - height - this.offset.y * Screen.height;
            rect.width = 160;
            rect.height = height;

            GUI.Box(rect, GUIContent.none);

            // The style is made once and reused; its text colour is changed before each label
            // below.
            if (this.style == null)
            {
                this.style = new GUIStyle();
                this.style.fontSize = 14;
                this.style.fontStyle = FontStyle.Bold;
            }

            rect.x += 10;
            rect.y += lineHeight * 0.5f;

            // GUI.color is saved and restored at the end so that other GUI drawing is not tinted.
            Color col = GUI.color;
            GUI.color = Color.green;
            this.style.normal.textColor = Color.green;
            GUI.Label(rect, this.fpsContent, this.style);
            
            // The FPS text takes two lines, so the next label starts two lines lower.
            rect.y += lineHeight * 2;
            GUI.color = Color.yellow;
            this.style.normal.textColor = Color.yellow;
            GUI.Label(rect, this.memContent, this.style);

            if (!string.IsNullOrEmpty(this.pingContent))
            {
                rect.y += lineHeight * 2;
                GUI.color = Color.cyan;
                this.style.normal.textColor = Color.cyan;
                GUI.Label(rect, this.pingContent, this.style);
            }

            GUI.color = col;
        }

        private int lastFPS = 0;

        /// <summary>
        /// 刷新FPS
        /// </summary>
        bool UpdateFPS(StringBuilder text, bool milliseconds, float currentFPS, bool force)
        {
            bool dirty = false;
            // The displayed FPS is truncated, so 59.9 shows as 59.
            int fps = (int) currentFPS;

            if (this.lastFPS != fps || force)
            {
                this.lastFPS = fps;
                dirty = true;
            }

            // Frame time comes from the untruncated rate; 50 FPS gives 20 ms.
            if (dirty && milliseconds)
            {
                this.lastMillisecondsValue = 1000.0f / currentFPS;
            }

            int averageFPS = 0;
            //根据实时FPS 值和样本数量计算平均值
            if (averageSamples == 0)
            {
                // With no buffer, a cumulative mean over all samples since the last reset is kept:
                // after 60 and then 30, the mean becomes 60 + (30 - 60) / 2 = 45.
                currentAverageSamples++;
                currentAverageRaw += (lastFPS - currentAverageRaw) / currentAverageSamples;
            }
            else
            {
                // The buffer is created on the first sample and sized from averageSamples at that
                // moment.
                if (accumulatedAverageSamples == null)
                {
                    accumulatedAverageSamples = new float[averageSamples];
                    ResetAverage();
                }

                // The count modulo the buffer size picks the slot, so once the buffer is full the
                // oldest sample is overwritten.
                accumulatedAverageSamples[currentAverageSamples % averageSamples] = lastFPS;
                currentAverageSamples++;
                currentAverageRaw = GetAverageFromAccumulatedSamples();
            }

            // A change in the rounded average also marks the text dirty.
            averageFPS = Mathf.RoundToInt(currentAverageRaw);

            if (this.lastAverageValue != averageFPS || force)
            {
                this.lastAverageValue = averageFPS;
                dirty = true;


                if (milliseconds)
                {
                    this.lastAverageMillisecondsValue = 1000.0f / lastAverageValue;
                }
            }

            // When nothing changed, the builder is left untouched and the caller keeps its old
            // text.
            if (!dirty) return false;

            text.Append(TXT_FPS_FPS);
            text.Append(lastFPS);

            if (milliseconds)
            {
                text.Append(" [").Append(this.lastMillisecondsValue.ToString("F")).Append(" MS]");
            }

            text.Append('\n');

            text.Append(TXT_FPS_AVG);
            text.Append(averageFPS);

            if (milliseconds)
            {
                text.Append(" [").Append(this.lastAverageMillisecondsValue.ToString("F")).Append(" MS]");
            }

            return true;
        }

        /// <summary>
        /// 重置平均值计算
        /// </summary>
        public void ResetAverage()
        {
            // Outside play mode nothing is reset.
            if (!Application.isPlaying)
                return;

            this.lastAverageValue = 0;
            this.currentAverageSamples = 0;
            this.currentAverageRaw = 0;
            // Cleared slots count as zero until they are refilled, which the partial-buffer
            // average depends on.
            if (averageSamples > 0 && this.accumulatedAverageSamples != null)
            {
                Array.Clear(this.accumulatedAverageSamples, 0, this.accumulatedAverageSamples.Length);
            }
        }

        /// <summary>
        /// 获得平均值
        /// </summary>
        private float GetAverageFromAccumulatedSamples()
        {
            float averageFromAccumulatedSamples;
            float num = 0f;
            // Every slot is summed; slots not yet filled hold zero.
            for (int i = 0; i < this.averageSamples; i++)
            {
                num += this.accumulatedAverageSamples[i];
            }

            // Until the buffer fills, the sum is divided by the number of samples taken: 60, 58
            // and 62 in a 50-slot buffer give 180 / 3 = 60.
            if (this.currentAverageSamples < this.averageSamples)
            {
                averageFromAccumulatedSamples = num / (float) this.currentAverageSamples;
            }
            else
            {
                averageFromAccumulatedSamples = num / (float) this.averageSamples;
            }

            return averageFromAccumulatedSamples;
        }

        /// <summary>
        /// 刷新内存
        /// </summary>
        bool UpdateMemory(StringBuilder text, bool precise, bool force)
        {
            bool dirty = false;
            // Each of the three readings is compared with its last value; any change, or force,
            // marks the text dirty.
            long bytes = Profiler.GetTotalReservedMemoryLong();
            long megabytes = 0;

            // When precise, raw byte counts are compared; otherwise only whole megabytes (integer
            // division by 1048576) are compared, so changes under one megabyte are ignored.
            if ((precise ? this.lastTotalValue != bytes : (megabytes = bytes/1048576) != this.lastTotalValue) || force)
            {
                this.lastTotalValue = precise ? bytes : megabytes;
                dirty = true;
            }

            bytes = Profiler.GetTotalAllocatedMemoryLong();
            megabytes = 0;

            if ((precise ? this.lastAllocatedValue != bytes : (megabytes = bytes/1048576) != this.lastAllocatedValue) || force)
            {
                this.lastAllocatedValue = precise ? bytes : megabytes;
                dirty = true;
            }

            // Passing false reads the managed heap size without forcing a collection first.
            bytes = GC.GetTotalMemory(false);
            megabytes = 0;

            if ((precise ? this.lastMonoValue != bytes : (megabytes = bytes/1048576) != this.lastMonoValue) || force)
            {
                this.lastMonoValue = precise ? bytes : megabytes;
                dirty = true;
            }

            if (!dirty) return false;

            // Lines are written in the order MONO, ALLOC, TOTAL; precise values are converted from
            // bytes, so 157286400 bytes shows as 150 MB, while non-precise values are already
            // megabytes.
            text.Append(TXT_MEM_MONO);
            if (precise)
            {
                text.Append((this.lastMonoValue/1048576.0f).ToString("F"));
            }
            else
            {
                text.Append(this.lastMonoValue);
            }

            text.Append(TXT_MEM_END);
            text.Append('\n');

            text.Append(TXT_MEM_ALLOC);
            if (precise)
            {
                text.Append((this.lastAllocatedValue/1048576.0f).ToString("F"));
            }
            else
            {
                text.Append(this.lastAllocatedValue);
            }

            text.Append(TXT_MEM_END);
            text.Append('\n');

            text.Append(TXT_MEM_TOTAL);
            if (precise)
            {
                text.Append((this.lastTotalValue/1048576.0f).ToString("F"));
            }
            else
            {
                text.Append(this.lastTotalValue);
            }

            text.Append(TXT_MEM_END);

            return true;
        }
    }
}
