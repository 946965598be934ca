/*
 * Declares a subclass of BBJBanner that adds nothing, so it inherits all base behavior.
 */
namespace RALVEREL
{

	public class BBJBannerMob : BBJBanner
	{
	}
}
