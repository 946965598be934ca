/*
 * Each frame, passes an Escape press, which is also Unity's Android back button, to the scene
 * router's back handling.
 */
using UnityEngine;

namespace RALVEREL
{
    public class LoginController : MonoBehaviour
    {
        public void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                SceneRouter.HandleBackKey();
            }
        }
    }
}
