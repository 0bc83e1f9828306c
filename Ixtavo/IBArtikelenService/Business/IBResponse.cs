using System.Net;

namespace Ixtavo.IBArtikelenService.Business;

/// <summary>
/// The answer of the article service to one request.
/// </summary>
public sealed class IBResponse<T>
{
    public IBResponse(HttpStatusCode statusCode, T data)
    {
        StatusCode = statusCode;
        Data = data;
    }

    public HttpStatusCode StatusCode { get; }

    public T Data { get; }

    public bool IsSucceeded => (int)StatusCode >= 200 && (int)StatusCode < 300;
}
