// Stand-in for the Windows SSPI provider (a sign-in service): a plain stand-in that makes the
// tokens the stand-in vCenter accepts for LoginBySSPI. It names the current OS user and does no
// cryptography. Protocol: first token "SSPI-STANDIN/NEGOTIATE/<user>"; the server answers with an
// SSPIChallenge carrying "SSPI-STANDIN/CHALLENGE/<nonce>"; the next token is
// "SSPI-STANDIN/AUTHENTICATE/<user>/<nonce>". Every token is UTF-8 text in Base64.
using System;
using System.Text;

namespace Sspi
{
    public class SspiClientContext
    {
        private const string Prefix = "SSPI-STANDIN/";
        private readonly string package;
        private readonly string servicePrincipalName;

        public SspiClientContext(string package, string servicePrincipalName)
        {
            this.package = package;
            this.servicePrincipalName = servicePrincipalName;
        }

        /// <summary>
        /// Returns the next Base64 token: the first one for a null challenge, else the answer to the
        /// server's challenge. A challenge that is not the stand-in's throws.
        /// </summary>
        public string NextToken(string challengeBase64)
        {
            if (challengeBase64 == null)
                return Encode(Prefix + "NEGOTIATE/" + Environment.UserName);
            string challenge = Encoding.UTF8.GetString(Convert.FromBase64String(challengeBase64));
            if (!challenge.StartsWith(Prefix + "CHALLENGE/"))
                throw new InvalidOperationException("Unknown SSPI challenge for package " + package + ", " + servicePrincipalName);
            string nonce = challenge.Substring((Prefix + "CHALLENGE/").Length);
            return Encode(Prefix + "AUTHENTICATE/" + Environment.UserName + "/" + nonce);
        }

        private static string Encode(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }
    }
}
