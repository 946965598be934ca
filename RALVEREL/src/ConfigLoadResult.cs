/// <summary>
/// Config load outcome: 0 means success, and failure codes start at 1000.
/// </summary>
public enum ConfigLoadResult
{
    conf1_success = 0,
    conf1_timeout = 1000,
    conf1_response_null = 1001,
    conf1_ls_endpoint_error = 1002,
    conf1_exception = 1003
}
