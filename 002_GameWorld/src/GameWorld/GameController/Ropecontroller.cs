/*
 * Holds a rope's objects, renderers and contact state, which RopeSubController changes on contact.
 * Unless isNoRope is set, Start finds a child named "Collision" under _ropeSpritObj and under
 * _ropeObj. init sets _ropeStatus back to 0 and reactivates both collision objects, and the rope
 * deactivates its GameObject once no camera renders it.
 */
using UnityEngine;

namespace GameWorld.GameController
{
    [AddComponentMenu("Ropecontroller")]
    public class Ropecontroller : MonoBehaviour
    {
        public GameObject _ropeObj;
        public GameObject _leftObj;
        public GameObject _rightObj;
        public GameObject _ropeSpritObj;
    
    
        public Vector2 _ropeCenterPos;
        public float _ropeRotateZ;
        public float _ropeScale;
        public bool _needDestroy;

       
        /// <summary>
        /// Stays 0 until a MonkeyObj trigger in RopeSubController sets it to 1. init resets it.
        /// </summary>
        public int _ropeStatus = 0;
         
    

        public bool isNoRope = false;
         

        public ParticleSystem _eff;
        public SpriteRenderer _showRenderer;
        public SpriteRenderer _leftRenderer;
        public SpriteRenderer _rightRenderer;
        // Use this for initialization
        void Start()
        {
            if (!isNoRope)
            {

                // Both objects need a direct child named "Collision". init and RopeSubController
                // later toggle these two.
                collision1 = _ropeSpritObj.transform.Find("Collision").gameObject;
             
                collision2 = _ropeObj.transform.Find("Collision").gameObject;
               
            }


        }




        public GameObject collision1;

        public GameObject collision2;


        // Update is called once per frame
        void Update()
        {

        }



        private void OnBecameInvisible()
        {

            gameObject.SetActive(false);
        }


        /// <summary>
        /// Before these collisions are touched, Start must have assigned them, which happens only
        /// when isNoRope is false.
        /// </summary>
        public void init()
        {
            _ropeStatus = 0;

            if (!isNoRope)
            {
                collision1.SetActive(true);
              
                collision2.SetActive(true);
            }
        }

        public void setRopeColor()
        {
            Color rColor = new Color(255, 255, 255, 255);
            _showRenderer.color = rColor;
            _leftRenderer.color = rColor;
            _rightRenderer.color = rColor;
        }
     




    }
}
