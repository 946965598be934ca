/*
 * Ties the network hub to Unity's frame loop: incoming data is processed each Update, commands are
 * cleared in LateUpdate, and pause state is forwarded.
 */
using UnityEngine;

namespace RALVEREL
{
    public class SocketLifeCycle : MonoBehaviour
    {
        private void Update()
        {
            NetworkHub.ProcessIncoming();
        }

        private void LateUpdate()
        {
            NetworkHub.ClearCommands();
        }

        private void OnApplicationPause(bool isPause)
        {
            NetworkHub.SetPaused(isPause);
        }
    }
}
