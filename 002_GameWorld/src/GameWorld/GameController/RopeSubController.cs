/*
 * On a trigger, when the collider named "MonkeyObj" enters while the parent rope's _ropeStatus is
 * 0, sets the status to 1 and deactivates the parent's collision1. The rope reacts only to the
 * first contact until Ropecontroller.init resets it.
 */
using UnityEngine;

namespace GameWorld.GameController
{
    [AddComponentMenu("RopeSubController")]
    public class RopeSubController : MonoBehaviour
    {
        public GameObject _parentObj;
        public Ropecontroller _parentController;
       
        // Use this for initialization
        void Start()
        {

        }

        private void OnTriggerEnter2D(Collider2D coll)
        {

            try
            {
                if (_parentController != null && coll != null)
                {
                    if (coll.gameObject.name == "MonkeyObj")
                    {
                        if (_parentController._ropeStatus == 0)
                        {
                            _parentController._ropeStatus = 1;
                            _parentController.collision1.SetActive(false);

                        }
                    }
                }
            }
            catch (System.Exception)
            {

            }


        }
    }
}
