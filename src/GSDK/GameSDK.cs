/*
 * Talks HTTP to the login server. GetSvrList fetches the JSON server list for the platform. Each
 * Login overload builds a JSON body with that platform's credentials and hands it to Post. Post
 * adds the platform name, posts it to the login endpoint and, on a 200 answer, stores sessionid,
 * userId and gsid on the instance; any other status or any exception gives null. All instances
 * share one static HttpClient, and every call blocks on .Result.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GSDK
{
    /// <summary>
    /// Client of the login server: its server list and the login of each platform.
    /// </summary>
    public class GameSDK
    {
        public static string Url = Environment.GetEnvironmentVariable("GSDK_URL") ?? "http://127.0.0.1:8080/";
        private static readonly HttpClient client = new HttpClient();

        public string plat;
        public List<ServerInfo> servers = new List<ServerInfo>();
        public string sessionid;
        public string userId;
        public string gsid;

        public GameSDK(string plat)
        {
            this.plat = plat;
        }

        public bool GetSvrList()
        {
            try
            {
                string text = client.GetStringAsync(Url + "serverlist?plat=" + Uri.EscapeDataString(plat)).Result;
                servers = JsonConvert.DeserializeObject<List<ServerInfo>>(text) ?? new List<ServerInfo>();
                // An empty list counts as failure, the same as a network or JSON error. A JSON
                // null becomes an empty list first.
                return servers.Count > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>应用宝_QQ</summary>
        public JObject Login(string openid, string pay_token, string key, string access_token)
        {
            return Post(new JObject { ["openid"] = openid, ["pay_token"] = pay_token, ["key"] = key, ["access_token"] = access_token });
        }

        /// <summary>应用宝_微信</summary>
        public JObject Login(object openid, object atk, string gsid)
        {
            return Post(new JObject { ["openid"] = openid?.ToString(), ["atk"] = atk?.ToString(), ["gsid"] = gsid });
        }

        /// <summary>贪玩平台</summary>
        public JObject Login(object user, string pass)
        {
            return Post(new JObject { ["user"] = user?.ToString(), ["pass"] = pass });
        }

        /// <summary>官方平台</summary>
        public bool Login(string user, string pass, string gsid)
        {
            // This is the only overload that reduces the answer to a bool; Post still stores the
            // session fields.
            return Post(new JObject { ["user"] = user, ["pass"] = pass, ["gsid"] = gsid }) != null;
        }

        /// <summary>
        /// Posts the login; a 200 answer's session fields are kept, any other answer is a refusal (null).
        /// </summary>
        private JObject Post(JObject body)
        {
            // Every login body carries this instance's platform name.
            body["plat"] = plat;
            try
            {
                HttpResponseMessage res = client.PostAsync(Url + "login", new StringContent(body.ToString(), Encoding.UTF8, "application/json")).Result;
                if (res.StatusCode != HttpStatusCode.OK)
                {
                    return null;
                }
                JObject ans = JObject.Parse(res.Content.ReadAsStringAsync().Result);
                // A missing field casts to null, so a 200 answer without gsid overwrites any
                // earlier gsid with null.
                sessionid = (string)ans["sessionid"];
                userId = (string)ans["userId"];
                gsid = (string)ans["gsid"];
                return ans;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
