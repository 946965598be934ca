/// <summary>
/// Wraps one club chip request packet as an observable model; the parameterless constructor keeps a
/// new, empty packet from the field initializer.
/// </summary>
public class ChipRequestMessage : ObservableModel {
	public readonly ClubPackets._s_club_chip_request_data ChipRequest = new ClubPackets._s_club_chip_request_data();

	public ChipRequestMessage(ClubPackets._s_club_chip_request_data chipRequest) {
		ChipRequest = chipRequest;
	}

	public ChipRequestMessage() {
	}
}
