/*
 * Keeps one HttpClient, created on the first use of Instance with the urlApi setting as its base
 * address, and passes POST calls through to it.
 */
using System;
using System.Configuration;
using System.Net.Http;
using System.Threading.Tasks;

namespace Common.Utils
{
    // Cliente HTTP compartido del servicio de facturación (dirección base en App.config, "urlApi").
    public class ApiClient
    {
        /// <summary>
        /// Lazy's default mode builds a single instance even across threads. If the constructor
        /// throws, for example because urlApi is missing, Lazy caches that exception and rethrows
        /// it on every later Instance access.
        /// </summary>
        private static readonly Lazy<ApiClient> instancia = new Lazy<ApiClient>(() => new ApiClient());
        private readonly HttpClient cliente;

        public static ApiClient Instance => instancia.Value;

        private ApiClient()
        {
            cliente = new HttpClient { BaseAddress = new Uri(ConfigurationManager.AppSettings["urlApi"]) };
        }

        public Task<HttpResponseMessage> PostAsync(string relativeUrl, HttpContent content)
        {
            return cliente.PostAsync(relativeUrl, content);
        }
    }
}
