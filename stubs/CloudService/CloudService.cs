// Small working stand-in for the hours tracker's cloud backup web service, the service that the app's
// HoursTrackerCloudClient calls at the address in its service-address setting (SetServiceAddressFragment,
// the "serviceAddress" preference). Written from the app's calls: the token endpoint (password and
// refresh grants of the accounts it holds), each account's backups (list, manual and automatic upload,
// fetch, delete) and deleting the account. Every account answers as one that has paid nothing: the
// subscription status header says Free, with no expiry. It starts with no account: signing up happens
// on the service's web site, which is not here, so only a test's own call adds an account or marks one
// subscribed. Everything is kept in memory while it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace HoursTracker.CloudService
{
    /// <summary>
    /// Answers on http://127.0.0.1:port/ and http://localhost:port/, one request at a time.
    /// </summary>
    public sealed class CloudService : IDisposable
    {
        /// <summary>How long an access token is good for, as told to the client in expires_in.</summary>
        private static readonly TimeSpan AccessTokenLifetime = TimeSpan.FromHours(1);

        private readonly HttpListener _listener = new HttpListener();
        private readonly object _lock = new object();
        private readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>();
        private readonly Dictionary<string, AccessToken> _accessTokens = new Dictionary<string, AccessToken>();
        private readonly Dictionary<string, Account> _refreshTokens = new Dictionary<string, Account>();
        private readonly List<string> _requests = new List<string>();

        public CloudService(int port)
        {
            Port = port;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Prefixes.Add("http://localhost:" + port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "Cloud service" }.Start();
        }

        public int Port { get; }

        /// <summary>The requests answered so far, in order, as "METHOD /path".</summary>
        public IList<string> Requests
        {
            get
            {
                lock (_lock)
                    return _requests.ToList();
            }
        }

        /// <summary>Adds an account as signing up on the service's web site does.</summary>
        public void AddAccount(string username, string password)
        {
            lock (_lock)
                _accounts[username] = new Account { Id = Guid.NewGuid(), Username = username, Password = password };
        }

        /// <summary>Marks an account as one with a paid subscription until the given time.</summary>
        public void MarkSubscribed(string username, DateTime expiresUtc)
        {
            lock (_lock)
            {
                _accounts[username].Status = "Active";
                _accounts[username].ExpiresUtc = expiresUtc;
            }
        }

        public bool HasAccount(string username)
        {
            lock (_lock)
                return _accounts.ContainsKey(username);
        }

        /// <summary>The backups an account holds, oldest first.</summary>
        public IList<Backup> BackupsOf(string username)
        {
            lock (_lock)
                return _accounts.TryGetValue(username, out var account) ? account.Backups.ToList() : new List<Backup>();
        }

        /// <summary>The access tokens handed out so far run out now, as their hour passing would.</summary>
        public void ExpireAccessTokens()
        {
            lock (_lock)
                foreach (var token in _accessTokens.Values)
                    token.ExpiresUtc = DateTime.UtcNow;
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    lock (_lock)
                    {
                        _requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                        Answer(context.Request, body, context.Response);
                    }
                    context.Response.Close();
                }
                catch (Exception exception)
                {
                    // The client sees the connection drop, as from a failing service.
                    Console.Error.WriteLine(exception);
                    context.Response.Abort();
                }
            }
        }

        private void Answer(HttpListenerRequest request, string body, HttpListenerResponse response)
        {
            var method = request.HttpMethod;
            var path = request.Url.AbsolutePath.TrimEnd('/');

            if (method == "POST" && path == "/token")
            {
                GrantToken(ParseForm(body), response);
                return;
            }

            var account = Bearer(request);
            if (account == null)
            {
                response.StatusCode = 401;
                return;
            }
            AddSubscriptionHeaders(account, response);

            Guid backupId;
            var backup = path.StartsWith("/backups/") && Guid.TryParse(path.Substring("/backups/".Length), out backupId)
                ? account.Backups.FirstOrDefault(b => b.Id == backupId)
                : null;

            if (method == "GET" && path == "/backups")
                Json(response, new { Backups = account.Backups.Select(b => ListItem(b, request.Url)) });
            else if (method == "POST" && (path == "/backups/manual" || path == "/backups/automatic"))
                Json(response, ListItem(Upload(account, body, path == "/backups/manual" ? BackupType.Manual : BackupType.Automatic, request), request.Url));
            else if (method == "GET" && backup != null)
                Json(response, new { UserId = account.Id, BackupId = backup.Id, backup.Name, backup.Type, backup.CreatedDateUtc, backup.Locale, backup.Is24Hour, backup.File });
            else if (method == "DELETE" && backup != null)
                account.Backups.Remove(backup);
            else if (method == "DELETE" && path == "/account")
                DeleteAccount(account);
            else
                response.StatusCode = 404;
        }

        /// <summary>
        /// The OAuth token endpoint: a password grant for an account's username and password, or a
        /// refresh grant for a refresh token it handed out. Anything else is refused with 400.
        /// </summary>
        private void GrantToken(Dictionary<string, string> form, HttpListenerResponse response)
        {
            form.TryGetValue("grant_type", out var grantType);
            Account account = null;
            string refreshToken = null;
            if (grantType == "password" && form.TryGetValue("username", out var username) && _accounts.TryGetValue(username, out var holder)
                && form.TryGetValue("password", out var password) && password == holder.Password)
                account = holder;
            else if (grantType == "refresh_token" && form.TryGetValue("refresh_token", out refreshToken))
                _refreshTokens.TryGetValue(refreshToken, out account);

            if (account == null)
            {
                response.StatusCode = 400;
                Json(response, new { error = grantType == "password" || grantType == "refresh_token" ? "invalid_grant" : "unsupported_grant_type" });
                return;
            }

            if (refreshToken == null)
            {
                refreshToken = NewToken();
                _refreshTokens[refreshToken] = account;
            }
            var accessToken = NewToken();
            _accessTokens[accessToken] = new AccessToken { Account = account, ExpiresUtc = DateTime.UtcNow.Add(AccessTokenLifetime) };
            AddSubscriptionHeaders(account, response);
            Json(response, new { access_token = accessToken, token_type = "bearer", expires_in = (int)AccessTokenLifetime.TotalSeconds, refresh_token = refreshToken });
        }

        /// <summary>The account whose unexpired access token the request carries, or null.</summary>
        private Account Bearer(HttpListenerRequest request)
        {
            var authorization = request.Headers["Authorization"];
            if (authorization == null || !authorization.StartsWith("Bearer "))
                return null;
            return _accessTokens.TryGetValue(authorization.Substring("Bearer ".Length), out var token) && token.ExpiresUtc > DateTime.UtcNow
                ? token.Account
                : null;
        }

        private static Backup Upload(Account account, string body, BackupType type, HttpListenerRequest request)
        {
            var upload = JsonConvert.DeserializeObject<Backup>(body);
            upload.Id = Guid.NewGuid();
            upload.Type = type;
            upload.CreatedDateUtc = DateTime.UtcNow;
            upload.DeviceName = request.Headers["cf-device-model"];
            account.Backups.Add(upload);
            return upload;
        }

        /// <summary>Removes the account with its backups and every token it was given.</summary>
        private void DeleteAccount(Account account)
        {
            _accounts.Remove(account.Username);
            foreach (var token in _accessTokens.Where(t => t.Value.Account == account).Select(t => t.Key).ToList())
                _accessTokens.Remove(token);
            foreach (var token in _refreshTokens.Where(t => t.Value == account).Select(t => t.Key).ToList())
                _refreshTokens.Remove(token);
        }

        /// <summary>Free with no expiry for an account that paid nothing; else its status and expiry.</summary>
        private static void AddSubscriptionHeaders(Account account, HttpListenerResponse response)
        {
            response.Headers.Add("cf-subscription-status", account.Status);
            if (account.ExpiresUtc.HasValue)
                response.Headers.Add("cf-subscription-expiry", account.ExpiresUtc.Value.ToUniversalTime().ToString("o"));
        }

        private static object ListItem(Backup backup, Uri requestUrl)
        {
            return new { backup.Id, backup.Name, backup.CreatedDateUtc, backup.Type, Location = new Uri(requestUrl, "/backups/" + backup.Id), backup.DeviceName };
        }

        private static Dictionary<string, string> ParseForm(string body)
        {
            return body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(pair => pair.Split(new[] { '=' }, 2))
                .GroupBy(pair => WebUtility.UrlDecode(pair[0]))
                .ToDictionary(g => g.Key, g => WebUtility.UrlDecode(g.First().Length > 1 ? g.First()[1] : string.Empty));
        }

        private static void Json(HttpListenerResponse response, object value)
        {
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value));
            response.ContentType = "application/json; charset=utf-8";
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private static string NewToken()
        {
            return Guid.NewGuid().ToString("N");
        }

        private sealed class Account
        {
            public Guid Id;
            public string Username;
            public string Password;
            public string Status = "Free";
            public DateTime? ExpiresUtc;
            public readonly List<Backup> Backups = new List<Backup>();
        }

        private sealed class AccessToken
        {
            public Account Account;
            public DateTime ExpiresUtc;
        }
    }

    public enum BackupType
    {
        Manual,
        Automatic
    }

    /// <summary>One uploaded backup: what the device sent, and when and from which device it arrived.</summary>
    public sealed class Backup
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public BackupType Type { get; set; }
        public DateTime CreatedDateUtc { get; set; }
        public string DeviceName { get; set; }
        public string Locale { get; set; }
        public bool Is24Hour { get; set; }
        public byte[] File { get; set; }
    }
}
