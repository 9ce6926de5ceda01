/*
 * Plays named sound effects and one looping background track on AudioSource components it adds to
 * its own GameObject. Effects reuse any source that is not playing, and _soundNames keeps the last
 * name started on each source, so the count, pause and stop calls can find sources by name. Music
 * state is kept in _bgm, _bgmName, _bgmPause and _bgmVolume. BGMReplay relies on the _bgmPause
 * flag set by BGMPause to choose between resuming and restarting.
 */
using UnityEngine;
using System.Collections.Generic;
using CoreFoundation.Assets;

namespace GameWorld.GameController
{
    /// <summary>
    /// 声音总控：按名字播放音效（最多 MaxAudioCount 个 AudioSource 同时播放）和一个背景音乐通道
    /// </summary>
    [AddComponentMenu("Audiocontroller")]
    public class Audiocontroller : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake, so a second Audiocontroller that wakes later replaces the first.
        /// </summary>
        public static Audiocontroller Instance { get; set; }

        /// <summary>
        /// Limits only the creation of new sources; lowering it does not remove sources already in
        /// _soundList.
        /// </summary>
        public int MaxAudioCount { get; set; } = 10;
        // 没有给出声音时，从这个路径下按名字加载
        public string ResourcePath { get; set; } = "Sounds/";

        /// <summary>
        /// Every source in _soundList gets an entry in _soundNames, because only SoundPlay takes
        /// sources from getFreeSource and it names each one before playing. The name lookups below
        /// index _soundNames directly and rely on this.
        /// </summary>
        private List<AudioSource> _soundList = new List<AudioSource>();
        private Dictionary<AudioSource, string> _soundNames = new Dictionary<AudioSource, string>();

        private AudioSource _bgm;
        private string _bgmName;
        /// <summary>
        /// True only from BGMPause until BGMReplay, BGMStop or a BGMPlay that starts a clip.
        /// </summary>
        private bool _bgmPause = false;
        private float _bgmVolume = 1f;

        void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// A passed clip wins. Otherwise the clip is loaded from ResourcePath plus name, so "hit"
        /// loads "Sounds/hit" with the default path. A null result becomes a warning in the
        /// callers.
        /// </summary>
        private AudioClip getClip(string name, AudioClip clip)
        {
            if (clip == null)
            {
                clip = AssetManager.Load<AudioClip>(ResourcePath + name);
            }
            return clip;
        }

        /// <summary>
        /// 找一个空闲的声音通道，没有时新建一个；已达到 MaxAudioCount 时返回 null
        /// </summary>
        private AudioSource getFreeSource()
        {
            // A source that is paused or finished reports isPlaying as false, so it can be taken
            // over here.
            foreach (AudioSource source in _soundList)
            {
                if (!source.isPlaying) return source;
            }
            // With the default limit of 10 and all ten sources busy, the sound is dropped and
            // SoundPlay returns without a message.
            if (_soundList.Count >= MaxAudioCount) return null;

            AudioSource ret = gameObject.AddComponent<AudioSource>();
            _soundList.Add(ret);
            return ret;
        }

        public void SoundPlay(string name, AudioClip clip)
        {
            SoundPlay(name, clip, 1f, false);
        }

        public void SoundPlay(string name, AudioClip clip, float volume)
        {
            SoundPlay(name, clip, volume, false);
        }

        public void SoundPlay(string name, AudioClip clip, float volume, bool loop)
        {
            clip = getClip(name, clip);
            if (clip == null)
            {
                Debug.LogWarning("Audiocontroller: no sound " + name);
                return;
            }
            // A missing clip has already logged a warning; a full pool drops the sound without
            // one.
            AudioSource source = getFreeSource();
            if (source == null) return;

            _soundNames[source] = name;
            source.clip = clip;
            source.volume = volume;
            source.loop = loop;
            source.Play();
        }

        /// <summary>
        /// 这个名字正在播放的数量
        /// </summary>
        public int getPlayNum(string name)
        {
            // Counts only sources that are playing now; paused or finished sources with the same
            // name are not counted.
            int num = 0;
            foreach (AudioSource source in _soundList)
            {
                if (source.isPlaying && _soundNames[source] == name) num++;
            }
            return num;
        }

        /// <summary>
        /// 循环的声音播完这一遍后停止
        /// </summary>
        public void PlayClipEndForLoop(string name)
        {
            foreach (AudioSource source in _soundList)
            {
                if (_soundNames[source] == name) source.loop = false;
            }
        }

        /// <summary>
        /// Pauses every source last started under this name; effects are never unpaused here, and
        /// getFreeSource may hand a paused source to a new sound.
        /// </summary>
        public void SoundPause(string name)
        {
            foreach (AudioSource source in _soundList)
            {
                if (_soundNames[source] == name) source.Pause();
            }
        }

        public void SoundAllPause()
        {
            foreach (AudioSource source in _soundList)
            {
                source.Pause();
            }
        }

        public void SoundStop(string name)
        {
            foreach (AudioSource source in _soundList)
            {
                if (_soundNames[source] == name) source.Stop();
            }
        }

        public void BGMSetVolume(float volume)
        {
            _bgmVolume = volume;
            if (_bgm != null) _bgm.volume = volume;
        }

        public void BGMPlay(string name, AudioClip clip)
        {
            BGMPlay(name, clip, _bgmVolume, 0f);
        }

        public void BGMPlay(string name, AudioClip clip, float volume)
        {
            BGMPlay(name, clip, volume, 0f);
        }

        /// <summary>
        /// 播放背景音乐（循环），从 time 秒开始；同名的背景音乐正在播放时不重新开始
        /// </summary>
        public void BGMPlay(string name, AudioClip clip, float volume, float time)
        {
            if (_bgm == null) _bgm = gameObject.AddComponent<AudioSource>();
            // Volume is applied before the same-name check, so calling again with the playing
            // track only changes its volume.
            _bgmVolume = volume;
            _bgm.volume = volume;
            // A paused track is not playing, so BGMPlay with its name restarts it from time
            // instead of resuming it.
            if (_bgmName == name && _bgm.isPlaying) return;

            clip = getClip(name, clip);
            if (clip == null)
            {
                Debug.LogWarning("Audiocontroller: no music " + name);
                return;
            }
            _bgmName = name;
            _bgmPause = false;
            _bgm.clip = clip;
            _bgm.loop = true;
            _bgm.Play();
            // The seek runs after Play: a time of 12.5 starts the track 12.5 seconds in.
            _bgm.time = time;
        }

        public void BGMPause()
        {
            // Only a playing track is paused and flagged, so a pause before any play leaves
            // _bgmPause unchanged.
            if (_bgm != null && _bgm.isPlaying)
            {
                _bgm.Pause();
                _bgmPause = true;
            }
        }

        public void BGMStop()
        {
            if (_bgm != null) _bgm.Stop();
            _bgmPause = false;
        }

        /// <summary>
        /// 暂停的背景音乐继续播放，停止的从头播放
        /// </summary>
        public void BGMReplay()
        {
            if (_bgm == null || _bgm.clip == null) return;
            // A track that is already playing skips both branches and is left alone.
            if (_bgmPause)
            {
                _bgm.UnPause();
                _bgmPause = false;
            }
            else if (!_bgm.isPlaying)
            {
                _bgm.Play();
            }
        }
    }
}
