// Stand-in for the sign-in types of the Google.Apis.Auth package (Google.Apis.Auth.OAuth2) that
// DriveSync/DriveClient.cs uses. Signing in is a sign-in service, so nothing here opens a browser
// or the network: the sign-in answers at once with a credential for the local folder that the
// DUPLICATEFINDER_GDRIVE environment variable names, and that folder is the drive.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Google.Apis.Http;
using Google.Apis.Util.Store;

namespace Google.Apis.Auth.OAuth2
{
    public class ClientSecrets
    {
    }

    public class GoogleClientSecrets
    {
        public ClientSecrets Secrets { get; private set; }

        // The stream holds the program's hidden client secrets; the stand-in neither reads nor
        // parses them.
        public static GoogleClientSecrets Load(Stream stream) => new GoogleClientSecrets { Secrets = new ClientSecrets() };
    }

    public class UserCredential : IConfigurableHttpClientInitializer
    {
        internal UserCredential(string folder)
        {
            Folder = folder;
        }

        // The full path of the folder that stands for the user's drive.
        internal string Folder { get; }

        // No request goes over HTTP, so the client needs nothing added.
        public void Initialize(ConfigurableHttpClient httpClient)
        {
        }
    }

    public static class GoogleWebAuthorizationBroker
    {
        public const string FolderVariable = "DUPLICATEFINDER_GDRIVE";

        public static Task<UserCredential> AuthorizeAsync(ClientSecrets clientSecrets, IEnumerable<string> scopes, string user, CancellationToken taskCancellationToken, IDataStore dataStore)
        {
            string folder = Environment.GetEnvironmentVariable(FolderVariable);
            if (string.IsNullOrEmpty(folder))
                throw new InvalidOperationException(FolderVariable + " does not name the folder that stands for the drive.");
            if (!Directory.Exists(folder))
                throw new DirectoryNotFoundException(folder);
            return Task.FromResult(new UserCredential(Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar)));
        }
    }
}
