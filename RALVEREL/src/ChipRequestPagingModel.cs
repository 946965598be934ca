/*
 * Backs one row in a paged list of club chip requests. Initialize copies the request's member into
 * the avatar, marks whether it is a credit request and sets the requested balance. It then enables
 * both commands, which start disabled. Approve and Reject each send the decision for this request
 * index through NetworkHub.Sender, then disable only the command that was used.
 */
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;

public class ChipRequestPagingModel : ClubViewModel3<ChipRequestMessage>
{
	public ClubChipViewModel RequestBalance;

	private bool _isClubChip;

	public readonly AvatarViewModel Avatar = new AvatarViewModel();

	public readonly SimpleCommand ApproveCommand;

	public readonly SimpleCommand RejectCommand;

	public bool IsClubChip
	{
		get
		{
			return _isClubChip;
		}
		set
		{
			// Raises the change notification under the name IsClubChip. The other Set methods
			// below write the same field but notify under whichever name each one passes.
			Set(ref _isClubChip, value, "IsClubChip");
		}
	}

	public ChipRequestPagingModel(int index, IServiceContainer container)
		: base(index, container)
	{
		// Created disabled, so neither decision can be sent before Initialize has supplied a
		// request.
		ApproveCommand = new SimpleCommand(Approve, false);
		RejectCommand = new SimpleCommand(Reject, false);
		RequestBalance = new ClubChipViewModel(Club);
	}

	public override void Initialize(ChipRequestMessage message)
	{
		base.Initialize(message);
		Avatar.SetData(message.ChipRequest.member);
		// True only for PaymentType.credit; any other request type leaves it false.
		IsClubChip = message.ChipRequest.req_ty == PaymentType.credit;
		RequestBalance.Value = message.ChipRequest.req_balance;
		ApproveCommand.Enabled = true;
		RejectCommand.Enabled = true;
	}

	private void Reject()
	{
		NetworkHub.Sender.ApproveClubChipRequest(Club.ClubNo, false, Data.ChipRequest.chip_request_idx, ReviewDecision.reject);
		// Only the reject command is disabled after sending, and approve stays enabled.
		RejectCommand.Enabled = false;
	}

	private void Approve()
	{
		NetworkHub.Sender.ApproveClubChipRequest(Club.ClubNo, false, Data.ChipRequest.chip_request_idx, ReviewDecision.approve);
		ApproveCommand.Enabled = false;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void SetClubChipSelectAll(bool value)
	{
		Set(ref _isClubChip, value, "SelectAll");
	}

	[System.Runtime.CompilerServices.SpecialName]
	public bool GetClubChipFlag()
	{
		return _isClubChip;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void SetClubChipFlag(bool value)
	{
		Set(ref _isClubChip, value, "msg_mtt_time_set_error_4");
	}

	[System.Runtime.CompilerServices.SpecialName]
	public bool ReadClubChipFlag()
	{
		return _isClubChip;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public bool ReadClubChipState()
	{
		return _isClubChip;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void SetClubChipState(bool value)
	{
		Set(ref _isClubChip, value, "v");
	}

	[System.Runtime.CompilerServices.SpecialName]
	public bool ReadClubChipToggle()
	{
		return _isClubChip;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void SetClubChipLog(bool value)
	{
		Set(ref _isClubChip, value, "/Log");
	}

	[System.Runtime.CompilerServices.SpecialName]
	public bool ReadClubChipValue()
	{
		return _isClubChip;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public bool ReadClubChipMode()
	{
		return _isClubChip;
	}
}
