/*
 * A view model for one trade request row. It exposes the manager and member avatars and the
 * member's club name for binding.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Interactivity;

using Loxodon.Framework.Observables;
using UnityEngine;


public class RecodeItemViewModel : ClubViewModel3<ClubTradeRequest>
{
	private string _memberClubName;

	public string MemberClubName
	{
		get => _memberClubName;
		set => Set(ref _memberClubName, value, nameof(MemberClubName));
	}

	public readonly AvatarViewModel Manager = new();
	public readonly AvatarViewModel Member = new();

	public RecodeItemViewModel(int id, Loxodon.Framework.Services.IServiceContainer container) : base(id, container)
	{
	}

	/// <summary>
	/// Manager and Member are readonly and refilled in place, so bindings keep the same objects
	/// across Initialize calls.
	/// </summary>
	public override void Initialize(ClubTradeRequest _value)
	{
		base.Initialize(_value);
		
		Manager.SetData(_value.Trade.manager);
		Member.SetData(_value.Trade.member);
		MemberClubName = _value.Trade.member_club_name;

	}
}
