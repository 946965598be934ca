/*
 * Button that saves the chips-in-BB setting, then passes it on through the relay, through the
 * socket, or by a local apply alone.
 */
using UnityEngine;

namespace RALVEREL
{
    public class PlayerSeat_DisplayBBSetting : MonoBehaviour
    {
        [SerializeField]
        private UnityEngine.UI.Button _button;

        // Start is called before the first frame update
        void Start()
        {
            _button.onClick.AddListener(KeyDown);
        }

        private void KeyDown()
        {
            Singleton2<OptionsManager>.Instance.Setting.SaveChipsInBbSetting();

            INetworkClient relay;
            // With a relay, only the reload request is sent; settings are not applied locally
            // here.
            if (NetworkBridge.TryGetRelay(out relay))
            {
                relay.Serialize(new LobbyPacketIds.ReloadGameSettingRequest(), false);
                return;
            }
            ITableClient socket;
            if (NetworkBridge.TryGetSocket(out socket))
            {
                // On the socket path, settings are applied locally before the server is notified;
                // with neither connection, only the local apply runs.
                Singleton2<OptionsManager>.Instance.Setting.ApplySettings(-1);

                socket.SendPacket(new LobbyPacketIds.ReloadGameSettingInfo(), false);
                return;
            }
            Singleton2<OptionsManager>.Instance.Setting.ApplySettings(-1);
        }
    }
}
