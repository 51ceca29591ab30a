/*
 * Defines the JSON shapes exchanged with the license server and a static sender that posts a
 * request. Network, HTTP and parse failures come back as a LicenseResponse rather than an
 * exception. One shared HttpClient with a 10-second timeout serves every call.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace EvsaRel
{
    public class LicenseResponse
    {
        public string Result { get; set; }     // "OK" or "ERROR"
        public string message { get; set; }    // server message or error
        public string license { get; set; }    // license blob as Base64
        public string licenseKey { get; set; }
    }

    public class LicenseRequest
    {
        /// <summary>
        /// Nullable, so a request without a product ID serializes productId as null.
        /// </summary>
        public int? productId { get; set; }
        public string machineId { get; set; }
        public string licenseKey { get; set; }
    }

    public static class LicenseService
    {
        private static readonly HttpClient client = new HttpClient
        {
            Timeout = TimeSpan.FromSeconds(10)
        };

        /// <summary>
        /// Case-insensitive matching binds Result whether the server sends it as result or Result.
        /// </summary>
        private static JsonSerializerOptions jsopt = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true
        };

        public static async Task<LicenseResponse> SendRequestAsync(string url, LicenseRequest data)
        {
            if (!url.StartsWith("https://"))
                throw new Exception("Only HTTPS endpoints are allowed.");            

            var jsonString = JsonSerializer.Serialize(data);
            var content = new StringContent(jsonString, Encoding.UTF8, "application/json");

            try
            {
                var response = await client.PostAsync(url, content);
                response.EnsureSuccessStatusCode();

                var jsonResp = await response.Content.ReadAsStringAsync();
                // An empty body yields ERROR, while a null deserialization result or any
                // exception, including a non-success status from EnsureSuccessStatusCode or the
                // timeout, yields FAIL with the message.
                if (string.IsNullOrWhiteSpace(jsonResp))
                    return new LicenseResponse { Result = "ERROR", message = "Empty server response" };

                var result = JsonSerializer.Deserialize<LicenseResponse>(jsonResp, jsopt);
                if (result != null)
                    return result;
                else
                    return new LicenseResponse { Result = "FAIL", message = "Error parsing server response." };
            }
            catch (Exception ex)
            {
                return new LicenseResponse { Result = "FAIL", message = ex.Message };
            }
        }
    }
}
