/// <summary>
/// Maps a vendor code and domain to the matching feature flag, server type and network channel. For
/// Live and Check2, first_domain picks the plain variant and any other domain picks the SYS
/// variant; unlisted vendors fall back to None or the default value.
/// </summary>
public static class EnvironmentExtensions
{
	public static FeatureGroups.FeatureFlag ToFeatureFlag(this VendorCode vendor, DomainType domain)
	{
		switch (vendor)
		{
		case VendorCode.Live:
			if (domain != DomainType.first_domain)
			{
				return FeatureGroups.FeatureFlag.TEST_VA_SYS;
			}
			return FeatureGroups.FeatureFlag.TEST_VA;
		case VendorCode.Check2:
			if (domain != DomainType.first_domain)
			{
				return FeatureGroups.FeatureFlag.TEST_FF_SYS;
			}
			return FeatureGroups.FeatureFlag.TEST_FF;
		// GA maps to a feature flag without looking at the domain, but GA has no case in the other
		// two mappings, so there it yields None or the default (zero) value.
		case VendorCode.GA:
			return FeatureGroups.FeatureFlag.GA;
		default:
			return FeatureGroups.FeatureFlag.None;
		}
	}

	public static ServerTypeFlags ToServerTypeFlags(this VendorCode vendor, DomainType domain)
	{
		switch (vendor)
		{
		case VendorCode.Live:
			if (domain != DomainType.first_domain)
			{
				return ServerTypeFlags.VA_SYS;
			}
			return ServerTypeFlags.VA;
		case VendorCode.Check2:
			if (domain != DomainType.first_domain)
			{
				return ServerTypeFlags.FF_SYS;
			}
			return ServerTypeFlags.FF;
		default:
			return default(ServerTypeFlags);
		}
	}

	public static NetworkDefinitions.NetworkChannel ToNetworkChannel(this VendorCode vendor, DomainType domain)
	{
		switch (vendor)
		{
		case VendorCode.Live:
			if (domain != DomainType.first_domain)
			{
				return NetworkDefinitions.NetworkChannel.TEST_VA_SYS;
			}
			return NetworkDefinitions.NetworkChannel.TEST_VA;
		case VendorCode.Check2:
			if (domain != DomainType.first_domain)
			{
				return NetworkDefinitions.NetworkChannel.TEST_FF_SYS;
			}
			return NetworkDefinitions.NetworkChannel.TEST_FF;
		default:
			return NetworkDefinitions.NetworkChannel.None;
		}
	}
}
