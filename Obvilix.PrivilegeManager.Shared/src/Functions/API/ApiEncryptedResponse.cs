using System.Net.Http;
using System.Threading.Tasks;

namespace Obvilix.PrivilegeManager.Shared.Functions.API
{
    /// <summary>
    /// A reply whose body is JSON encrypted with <see cref="Cryptography.Encrypt(string)"/>.
    /// A body that does not decrypt throws from From.
    /// </summary>
    public class ApiEncryptedResponse<T> : ApiResponse<T>
    {
        public new static async Task<ApiEncryptedResponse<T>> From(HttpResponseMessage response)
        {
            var apiResponse = new ApiEncryptedResponse<T>();
            await apiResponse.ReadAsync(response);
            return apiResponse;
        }

        protected override string ReadBody(string content) => Cryptography.Decrypt(content);
    }
}
