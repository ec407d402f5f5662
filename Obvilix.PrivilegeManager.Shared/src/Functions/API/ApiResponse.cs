using System.Net.Http;
using System.Threading.Tasks;

namespace Obvilix.PrivilegeManager.Shared.Functions.API
{
    /// <summary>
    /// The reply of an agent gateway call: the status, the body text and, for a success status,
    /// the body read as JSON (null when it is empty or not valid for T).
    /// </summary>
    public class ApiResponse<T>
    {
        public HttpResponseMessage Response { get; protected set; }
        public bool Success { get; protected set; }
        public string Content { get; protected set; }
        public T Result { get; protected set; }

        public static async Task<ApiResponse<T>> From(HttpResponseMessage response)
        {
            var apiResponse = new ApiResponse<T>();
            await apiResponse.ReadAsync(response);
            return apiResponse;
        }

        protected async Task ReadAsync(HttpResponseMessage response)
        {
            Response = response;
            Success = response.IsSuccessStatusCode;
            Content = response.Content == null ? null : await response.Content.ReadAsStringAsync();

            if (Success && !string.IsNullOrEmpty(Content) && Json.TryDeserialize(ReadBody(Content), out T result))
            {
                Result = result;
            }
        }

        protected virtual string ReadBody(string content) => content;
    }
}
