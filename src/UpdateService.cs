/*
 * Asks the update server at the UpdateUrl setting for the latest version, and exposes the running
 * assembly's version, which AboutForm displays and callers compare with the server's. The JSON is
 * read case-insensitively, so "result" or "Version" from the server still fill Result and version.
 */
using System;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;

namespace EvsaRel
{
    public class UpdateResponse
    {
        public string Result { get; set; }     // "OK" or "FAIL"
        public string version { get; set; }    // latest version offered by the server
        public string message { get; set; }    // server message or error
    }

    public static class UpdateService
    {
        /// <summary>
        /// One client is shared by every check, and a reply slower than 10 seconds makes the
        /// request throw.
        /// </summary>
        private static readonly HttpClient client = new HttpClient
        {
            Timeout = TimeSpan.FromSeconds(10)
        };

        private static readonly JsonSerializerOptions jsopt = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true
        };

        public static Version CurrentVersion => Assembly.GetExecutingAssembly().GetName().Version;

        public static async Task<UpdateResponse> UpdateCheck()
        {
            // Every failure comes back as Result "FAIL" with the error's message, never a throw.
            try
            {
                var response = await client.GetAsync(Properties.Settings.Default.UpdateUrl);
                // A non-success status such as 404 throws here, so it is reported the same way as
                // a network error.
                response.EnsureSuccessStatusCode();

                var jsonResp = await response.Content.ReadAsStringAsync();
                if (string.IsNullOrWhiteSpace(jsonResp))
                    return new UpdateResponse { Result = "FAIL", message = "Empty server response" };

                // A body holding the JSON literal null deserializes to null, which falls back to a
                // FAIL response.
                return JsonSerializer.Deserialize<UpdateResponse>(jsonResp, jsopt)
                    ?? new UpdateResponse { Result = "FAIL", message = "Error parsing server response." };
            }
            catch (Exception ex)
            {
                return new UpdateResponse { Result = "FAIL", message = ex.Message };
            }
        }
    }
}
