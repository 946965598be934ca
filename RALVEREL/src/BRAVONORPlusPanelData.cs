/*
 * A panel view model built from a live tour detail. It copies the brand text, derives an install
 * flag and picks a translated button label from that flag, then exposes one command that opens a
 * translated external link and raises a close request.
 */
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;

public class BRAVONORPlusPanelData : PanelViewModel, IPanelCommands
{
	public readonly ObsProperty<bool> IsInstall = new ObsProperty<bool>();

	public readonly ObsProperty<string> ButtonText = new ObsProperty<string>();

	public readonly ObsProperty<string> Brand = new ObsProperty<string>();

	private readonly SimpleCommand _linkBravonorCommand;

	public Loxodon.Framework.Commands.SimpleCommand LinkBravonorCommand => _linkBravonorCommand;

	public BRAVONORPlusPanelData(LiveTourPackets.P_Live_Tour_List_Detail_RES detail, IServiceContainer container, long ownerKey = -1L)
		: base(container, ownerKey)
	{
		Brand.Value = detail.brand_2;
		// IsInstall must be set before the next line, which reads it to choose the label key.
		IsInstall.Value = !detail.isWSOPplusExists;
		// True picks btn_install_wp and false picks btn_go_to_wp; the label is translated once
		// here and does not follow later changes to IsInstall.
		ButtonText.Value = Singleton2<LocalizationManager>.Instance.Translate(RALVEREL.ObsProperty<bool>.ImplicitToValue(IsInstall) ? "btn_install_wp" : "btn_go_to_wp");
		_linkBravonorCommand = new SimpleCommand(OnLinkBravonor);
	}

	private void OnLinkBravonor()
	{
		// The URL is a localization entry, so the link can differ per language.
		ApiClient.OpenExternalUrl(Singleton2<LocalizationManager>.Instance.Translate("link_bravonor_plus"));
		ClosePopupRequest.Raise();
	}

	/// <summary>
	/// Both getters and LinkBravonorCommand return the same command instance.
	/// </summary>
	public Loxodon.Framework.Commands.SimpleCommand GetLinkBravonorCommand()
	{
		return _linkBravonorCommand;
	}

	public Loxodon.Framework.Commands.SimpleCommand GetLinkCommand()
	{
		return _linkBravonorCommand;
	}
}
