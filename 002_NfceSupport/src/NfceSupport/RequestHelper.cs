/*
 * Sends JSON requests to the NFC-e API and finds files beside the assembly. GetRequest builds a
 * client for the base URL plus the route and adds two version parameters. It attaches the body,
 * retries execution and returns the response, or null after logging any exception.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using RestSharp;

namespace NfceSupport
{
  internal static class RequestHelper
  {
    internal static IRestResponse GetRequest(string route, dynamic body, Method method = Method.POST)
    {
      try
      {
        // The route is joined to the base URL by plain concatenation, so the base URL must end
        // with its own slash.
        var apiUrl = Environment.GetEnvironmentVariable("NFCE_API_URL") ?? "https://api.nfce.example/";
        var client = new RestClient($"{apiUrl}{route}");
        var request = new RestRequest(method) { RequestFormat = DataFormat.Json };
        // The overall timeout and the read/write timeout are both 30 seconds.
        request.Timeout = request.ReadWriteTimeout = 30000;

        request.AddParameter("versao-integrador", "1.0.0.188");
        request.AddParameter("versao-banco", "1.6.2.349");

        if (body != null)
        {
          if (method != Method.GET)
          {
            request.AddJsonBody(body);
          }
          else
          {
            // For GET, each item of the dynamic body becomes a request parameter, using the item's
            // Name and Value members.
            foreach (var prop in body)
            {
              request.AddParameter(prop.Name, prop.Value);
            }
          }
        }

        var i = 0;
        IRestResponse response = null;
        // Execute is retried only while it returns null, at most ten times, because i is 0 through
        // 9 at the ten checks that pass.
        while (response == null && i++ < 10)
        {
          response = client.Execute(request);
        }

        return response;
      }
      catch (Exception e)
      {
        // Any exception is logged here, such as a failed request or a GET body without Name or
        // Value members, and then the method returns null.
        ErrorLogger.Erro(e.ToString(), "HTTP", "FALTA_INTERNET");
      }
      return null;
    }

    /// <summary>
    /// Serializes the envelope with Newtonsoft; every property goes out under its own name.
    /// </summary>
    internal static string ToJson(object objeto)
    {
      return JsonConvert.SerializeObject(objeto);
    }

    /// <summary>
    /// Path of a file in the folder that holds this assembly.
    /// </summary>
    internal static string GetFullPath(string arquivo)
    {
      return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), arquivo);
    }
  }
}
