/// <summary>
/// Holds the outcome of a call: success carries a data object and error code 0, failure carries an
/// error code and null data; only the two factory methods create instances.
/// </summary>
public class ApiResult<T> where T : class
{
    public readonly bool Succedeed;
    public readonly int ErrorCode;
    public readonly T Data;

    private ApiResult(bool pStautus, T pData, int pErrorCode)
    {
        Succedeed = pStautus;
        Data = pData;
        ErrorCode = pErrorCode;
    }

    public static ApiResult<T> Failure(int pErrorCode) => new ApiResult<T>(false, null, pErrorCode);
    public static ApiResult<T> Success(T pData) => new ApiResult<T>(true, pData, 0);
}
