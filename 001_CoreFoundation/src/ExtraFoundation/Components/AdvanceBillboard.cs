/*
 * Turns the object toward whichever camera is about to render it, in edit mode as well as play
 * mode. OnWillRenderObject stores that camera and calls UpdateRotation, which measures the time
 * step, applies one of three orientation modes, and then remaps the facing axis through
 * SetForward. Spin builds up in tempAngle from OnEnable onward, so each mode adds a growing total
 * angle on top of its base orientation.
 */
using UnityEngine;
using LauncherManager.Helpers;
using LauncherManager;

namespace ExtraFoundation.Components
{
    /// <summary>
    /// 广告牌简易实现 参考CoreFramework的实现
    /// 预计支持三种广告牌类型
    /// 真广告牌:３轴旋转朝向摄像机
    /// 垂直广告牌:除了y轴旋转，适合树,花草
    /// 水平广告牌:只有y轴旋转，适合水波纹
    /// 参考 :unity3d的CoreFramework
    /// </summary>
    [ExecuteInEditMode]
    [AddComponentMenu("MelvaLio/Extra/Advance Billboard")]
    public class AdvanceBillboard : MonoBehaviour
    {
        public enum BillboardType
        {
            Billboard,
            VerticalBillboard,
            HorizontalBillboard
        }

        public enum ForwardAxis
        {
            Z,
            X,
            Y,
            NZ,
            NX,
            NY
        }

        [SerializeField]
        private BillboardType billboardOption = BillboardType.Billboard;
        [SerializeField]
        private ForwardAxis forwardType = ForwardAxis.Z;

        [SerializeField]
        private bool seprateAxes = false;

        [SerializeField]
        private ScalableFloat angularVelocity = null;

        [SerializeField]
        private Vector3 angle2 = Vector3.zero;

        private Camera curCamera;

        private float deltaTime;
        private float lastTime;

        private Transform cameraTrans;

        /// <summary>
        /// Accumulated spin: in degrees on the single-velocity paths, and in seconds when
        /// seprateAxes is set, where angle2 turns it into degrees.
        /// </summary>
        private float tempAngle;

        /// <summary>
        /// 开始旋转,如果摄像机改了位置需要重新鞥安
        /// </summary>
        public void UpdateRotation() {
            if ( (curCamera == null) || (cameraTrans == null) ) {
                return;
            }

            // Runs once per rendering camera, so with two cameras the second call in a frame sees
            // a near-zero deltaTime.
            SetTime();

            switch ( billboardOption ) {
                case BillboardType.Billboard:
                    BillboardRotation();
                    break;
                case BillboardType.VerticalBillboard:
                    VerticalBillboardRotation();
                    break;
                case BillboardType.HorizontalBillboard:
                    HorizontalBillboardRotation();
                    break;
                default:
                    break;
            }

            SetForward( this.transform );
        }

        private void BillboardRotation() {
            // Uses the camera's own forward and up rather than the direction to the object, so
            // every such billboard shares the camera's orientation.
            Vector3 forward = cameraTrans.forward;
            Vector3 upward = cameraTrans.up;

            this.transform.rotation = Quaternion.LookRotation( forward, upward );

            if ( seprateAxes == false ) {
                // Sampled at lastTime, which SetTime has just set to the current real time; at 90
                // degrees per second, a 0.5 s step adds 45 to tempAngle.
                float angle = angularVelocity.GetValue( lastTime );

                // A near-zero velocity returns before spinning, leaving the plain camera-aligned
                // rotation and the accumulated angle unchanged.
                if ( Mathf.Approximately( angle, 0 ) ) {
                    return;
                }

                tempAngle += angle * deltaTime;

                this.transform.rotation = Quaternion.AngleAxis( tempAngle, forward ) * this.transform.rotation;
            }
            else {
                // multiple axes are sepcified
                tempAngle += deltaTime;

                // angle2 acts as degrees per second per axis: with angle2 (0, 0, 30), two seconds
                // in gives a 60 degree turn about the view axis.
                Vector3 euler = angle2 * tempAngle;
                Quaternion rotX = Quaternion.AngleAxis( euler.x, cameraTrans.right );
                Quaternion rotY = Quaternion.AngleAxis( euler.y, upward );
                Quaternion rotZ = Quaternion.AngleAxis( euler.z, forward );

                // Quaternion products apply right to left, so the Z turn comes first, then X, then
                // Y, all about the camera's axes.
                this.transform.rotation = rotY * rotX * rotZ * this.transform.rotation;
            }
        }

        /// <summary>
        /// Rebuilds the rotation from the current axes so that a different local axis takes the
        /// computed facing. For Y, the new forward is the old up and the new up is the old
        /// backward; Z leaves the rotation unchanged.
        /// </summary>
        private void SetForward(Transform trans)
        {
            switch(forwardType)
            {
                case ForwardAxis.Z:
                    break;

                case ForwardAxis.Y:
                    trans.rotation = Quaternion.LookRotation(trans.up, -trans.forward);
                    break;

                case ForwardAxis.X:
                    trans.rotation = Quaternion.LookRotation(trans.right, trans.up);
                    break;

                case ForwardAxis.NZ:
                    trans.rotation = Quaternion.LookRotation(-trans.forward, trans.up);
                    break;

                case ForwardAxis.NY:
                    trans.rotation = Quaternion.LookRotation(-trans.up, trans.forward);
                    break;

                case ForwardAxis.NX:
                    trans.rotation = Quaternion.LookRotation(-trans.right, trans.up);
                    break;
            }
        }

        private void VerticalBillboardRotation() {
            Vector3 upward = Vector3.up;
            // The cross products below remove the vertical part of this direction, so the object
            // turns only about world Y and stays upright.
            Vector3 forward = curCamera.worldToCameraMatrix.MultiplyVector( Vector3.back );

            Vector3 right = Vector3.Cross( upward, forward );

            forward = Vector3.Cross( right, upward );

            this.transform.rotation = Quaternion.LookRotation( forward, upward );

            float angle = angularVelocity.GetValue( lastTime );

            if ( Mathf.Approximately( angle, 0 ) ) {
           }
           else {
                tempAngle += angle * deltaTime;

                this.transform.rotation = Quaternion.AngleAxis( tempAngle, forward ) * this.transform.rotation;
            }
        }

        private void HorizontalBillboardRotation() {
            // Lays the object flat with its forward pointing up; the camera plays no part here
            // beyond the null check in UpdateRotation.
            this.transform.forward = Vector3.up;

            float angle = angularVelocity.GetValue( lastTime );

            if (Mathf.Approximately(angle,0)) {
            }
            else{
                tempAngle += angle * deltaTime;

                this.transform.rotation = Quaternion.AngleAxis(tempAngle,Vector3.up) * this.transform.rotation;
            }
        }

        private void OnWillRenderObject() {
            // Camera.current is the camera rendering at this moment, which lets one object face
            // each camera in turn.
            curCamera = Camera.current;
            cameraTrans = curCamera.transform;

            UpdateRotation();
        }

        private void SetTime() {
            // Real time scaled by timeScale, so a timeScale of 0 freezes the spin; 0.04 s elapsed
            // at timeScale 0.5 gives a 0.02 s step.
            deltaTime = Time.realtimeSinceStartup - lastTime;
            deltaTime *= Time.timeScale;

            lastTime = Time.realtimeSinceStartup;
        }

        private void OnEnable() {
            // Restarting the clock keeps the first step after enabling from covering the time
            // spent disabled, and the spin restarts from zero.
            lastTime = Time.realtimeSinceStartup;

            tempAngle = 0;
        }
    }
}
