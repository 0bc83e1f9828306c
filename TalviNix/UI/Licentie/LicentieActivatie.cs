/*
 * Obtains, keeps and releases a licence activation token from an HTTP API for this machine and
 * application name, through the single instance that GeefInstance returns. A request posts the
 * hardware id and application name. A 200 reply carries a JWT, which is verified against an RSA
 * public key and copied into a LicentieToken, while a 409 reply is mapped to a refusal status. The
 * stored token drives every state property: it is valid until expiry, then usable for its grace
 * period, after which GeforceerdAfsluiten reports true. The public synchronous methods run the
 * async calls through RunSync.
 */
using TalviNix.BL.Brink;
using TalviNix.Business.Licentie;
using TalviNix.UI.Programma;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace TalviNix.UI.Licentie
{
    public partial class LicentieActivatie : ILicentieActivatie
    {
        private const string c_BaseUrl = @"https://api.vendor.example";

        private readonly string _HardwareID;
        private readonly string _ApplicationName;

        /// <summary>
        /// Null before the first granted request and after a successful release. It is replaced
        /// only by a token that passed IsBruikbaar, and that check also sets the expiry moment the
        /// other LicentieToken properties depend on.
        /// </summary>
        private LicentieToken _LicentieActivering;

        private readonly string _BaseUrl;

        private static LicentieActivatie s_Instance;

        public Boolean HeeftActivatietoken
        {
            get
            {
                return _LicentieActivering != null;
            }
        }
        public Boolean HeeftGeldigActivatietoken
        {
            get
            {
                // True only before the token's exp moment. After it, HeeftActivatietoken stays
                // true while this turns false, and that difference marks the grace window.
                return _LicentieActivering != null && !_LicentieActivering.IsVerlopen;
            }
        }

        public Boolean IsGenadetijdVerstreken
        {
            get
            {
                // Example: exp at 12:00 with a 600-second grace period gives false until 12:10 and
                // true afterwards. Without a token it is false.
                return _LicentieActivering != null && _LicentieActivering.IsOngeldigGeworden;
            }
        }

        public Boolean GeforceerdAfsluiten
        {
            get
            {
                return IsGenadetijdVerstreken;
            }
        }

        /// <summary>
        /// Private, so instances come only from GeefInstance. BepaalApplicationName throws if its
        /// setting is missing or not a boolean text, and then GeefInstance fails too.
        /// </summary>
        private LicentieActivatie()
        {
            _HardwareID = HardwareIdFactory.GeefHardwareId();
            _ApplicationName = BepaalApplicationName();
            _BaseUrl = ConfigurationManager.AppSettings["IxtavoApiUrl"] ?? c_BaseUrl;
        }

        public static LicentieActivatie GeefInstance()
        {
            if (s_Instance is null)
            {
                s_Instance = new LicentieActivatie();
            }

            return s_Instance;
        }

        public EStatus ActivatietokenAanvragen()
        {
            // A token still before its exp moment is reused without any network call. Otherwise
            // the async request runs to completion on the calling thread.
            if (HeeftGeldigActivatietoken)
            {
                return EStatus.Succes;
            }

            return TalviNix.BL.Brink.AsyncHelpers.RunSync(ActivatietokenAanvragenAsync);
        }

        /// <summary>
        /// Without a valid token a new one is requested. While the server grants no new token the
        /// last one holds until its grace period has passed; after that, or without any token, the
        /// outcome of the request is returned.
        /// </summary>
        public EStatus ProbeerActivatietokenTeVerlengenIndienNodig()
        {
            EStatus status = ActivatietokenAanvragen();
            if (status != EStatus.Succes && HeeftActivatietoken && !IsGenadetijdVerstreken)
            {
                return EStatus.Succes;
            }

            return status;
        }

        public void ActivatieVrijgeven()
        {

            // Release happens only while a token exists and its grace period has not passed. The
            // release body reads the token's SessionId, so the null check must come first.
            if (HeeftActivatietoken && _LicentieActivering.IsOngeldigGeworden == false)
            {
                Boolean geslaagd = TalviNix.BL.Brink.AsyncHelpers.RunSync(ActivatieVrijgevenAsync);

                // On failure the token is kept, so the state properties are unchanged and a later
                // call can try again.
                if (geslaagd)
                {
                    _LicentieActivering = null;
                }
            }
        }

        public Boolean ActivatielooptijdControleren()
        {
            // No token at all, or a token that is still valid, passes. Only a token past its grace
            // period fails.
            if (!HeeftActivatietoken || HeeftGeldigActivatietoken)
            {
                return true;
            }
            else if (IsGenadetijdVerstreken)
            {
                return false;
            }
            // The token is expired but still within grace, so a renewal is attempted and its
            // outcome ignored. The check passes even when the server refuses, and a granted
            // renewal replaces the token.
            ActivatietokenAanvragen();
            return true;
        }


        /// <summary>
        /// Retries only after an MSAL service error with code temporarily_unavailable that carries
        /// a Retry-After header. Every other path returns inside the loop or ends it with Fout.
        /// </summary>
        private async Task<EStatus> ActivatietokenAanvragenAsync()
        {
            Boolean retry = false;

            do
            {
                retry = false;
                TimeSpan? retryDelay = null;
                try
                {
                    HttpClient client = await GeefHttpClient();

                    const String path = "/activaties";
                    HttpResponseMessage response = await client.PostAsync(path, GeefStringContentAanvragen());

                    // Only 200 (granted) and 409 (refused) are understood. Any other status, such
                    // as 500, is logged and returns Fout without a retry.
                    if ((response.StatusCode != System.Net.HttpStatusCode.OK) && (response.StatusCode != System.Net.HttpStatusCode.Conflict))
                    {
                        BLogging.MeldingLoggen("Er is een fout opgetreden bij het aanvragen van een licentie-activering, statuscode: " + response.StatusCode.ToString(),
                                               TraceLevel.Error);
                        return EStatus.Fout;
                    }

                    String responseContent = await response.Content.ReadAsStringAsync();
                    if (response.StatusCode == System.Net.HttpStatusCode.Conflict)
                    {
                        return AanvraagGeweigerd(responseContent);
                    }
                    else
                    {
                        return AanvraagToegekend(responseContent);
                    }
                }
                catch (Microsoft.Identity.Client.MsalServiceException ex)
                {
                    BLogging.MeldingLoggen(nameof(LicentieActivatie) + "." + nameof(ActivatietokenAanvragenAsync) + "() - exception",
                                     TraceLevel.Error,
                                     ex);
                    // Only this error code can lead to a retry. Other MSAL errors are logged, and
                    // the loop ends with Fout.
                    if (ex.ErrorCode == "temporarily_unavailable")
                    {
                        System.Net.Http.Headers.RetryConditionHeaderValue retryConditionHeaderValue = ex.Headers?.RetryAfter;
                        if (retryConditionHeaderValue?.Delta.HasValue == true)
                        {
                            // A relative delta is waited out as given: 30 seconds becomes a 30000
                            // ms delay.
                            retryDelay = retryConditionHeaderValue.Delta;
                            //fall through, delay by 'delta'
                        }
                        else if (retryConditionHeaderValue?.Date.HasValue == true)
                        {
                            DateTimeOffset retryDate = retryConditionHeaderValue.Date.Value;
                            TimeSpan tijdTotDatum = retryDate - DateTimeOffset.Now;
                            // A retry date already in the past is clamped to zero, so the request
                            // is resent at once instead of waiting a negative delay.
                            retryDelay = tijdTotDatum > TimeSpan.Zero ? tijdTotDatum : TimeSpan.Zero;
                            //fall through; delay until 'date'
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure is logged and ends the loop without a retry. This includes
                    // a non-numeric claim raised from AanvraagToegekend.
                    BLogging.MeldingLoggen(nameof(LicentieActivatie) + "." + nameof(ActivatietokenAanvragenAsync) + "() - exception",
                                     TraceLevel.Error,
                                     ex);
                }
                if (retryDelay.HasValue && retryDelay.HasValue)
                {
                    BLogging.MeldingLoggen(nameof(LicentieActivatie) + "." + nameof(ActivatietokenAanvragenAsync) + $"() - retry af {(Int32)retryDelay.Value.TotalMilliseconds}ms");
                    // The cast drops fractions of a millisecond. After the delay, the next pass
                    // builds a fresh HTTP client, with a newly fetched access token, and resends.
                    await Task.Delay((Int32)retryDelay.Value.TotalMilliseconds);
                    retry = true;
                }
                retryDelay = null;

            } while (retry);

            return EStatus.Fout;
        }

        private EStatus AanvraagToegekend(String responseContent)
        {

            // An empty or literal null body deserializes to null and is treated as an unknown
            // response.
            ToegekendeActivering toegekendeActivering = JsonConvert.DeserializeObject<ToegekendeActivering>(responseContent);
            if (toegekendeActivering == null)
            {
                BLogging.MeldingLoggen("Onbekende response bij het ontvangen van een licentie-activering, statuscode: 200, response: " + responseContent,
                                       TraceLevel.Error);
                return EStatus.Fout;
            }

            // The signature must verify and an exp claim must be present. Lifetime, issuer and
            // audience are not checked here, and lifetime is judged by IsBruikbaar below.
            TokenValidationParameters validationParameters = MaakTokenValidationParameters();


            var tokenHandler = new JwtSecurityTokenHandler();
            SecurityToken validatedToken = null;
            try
            {
                tokenHandler.ValidateToken(toegekendeActivering.Token, validationParameters, out validatedToken);
            }
            catch (Exception ex)
            {
                if (validatedToken is not JwtSecurityToken)
                {
                    BLogging.MeldingLoggen("Ongeldig token ontvangen bij licentie-activering, statuscode: 200, response: " + responseContent,
                                           TraceLevel.Error,
                                           ex);
                    return EStatus.Fout;
                }
            }
            JwtSecurityToken jwtSecurityToken = (JwtSecurityToken)validatedToken;
            LicentieToken licentieToken = new LicentieToken();

            // Claims are copied by type, and other claims are ignored. A missing one leaves its
            // field at the default, so a missing sessionId, nbf or exp makes IsBruikbaar fail,
            // while a missing grace period means no grace. nbf and exp are Unix seconds.
            foreach (var claim in jwtSecurityToken.Claims)
            {
                switch (claim.Type)
                {
                    case "sessionId":
                        licentieToken.SessionId = claim.Value;
                        break;

                    case "nbf":
                        licentieToken.GeldigVanaf = Int64.Parse(claim.Value);
                        break;

                    case "exp":
                        licentieToken.VerlopenOp = Int64.Parse(claim.Value);
                        break;
                    case "gracePeriodDurationInSec":
                        licentieToken.GenadetijdInSeconden = Int32.Parse(claim.Value);
                        break;
                }
            }
            // IsBruikbaar must be read before the token is stored. It sets the expiry moment, and
            // without it IsVerlopen would compare against the default date and report expired.
            if (licentieToken.IsBruikbaar == false)
            {
                BLogging.MeldingLoggen("Onbruikbare licentieactivering bij het ontvangen van een licentie-activering, statuscode: 200, response: " + responseContent,
                                       TraceLevel.Error);
                return EStatus.Fout;
            }

            // Succes!
            _LicentieActivering = licentieToken;
            BLogging.MeldingLoggen("Licentie geactiveerd");
            return EStatus.Succes;

        }
        private EStatus AanvraagGeweigerd(String responseContent)
        {
            // NoLicense maps to GeenLicentie and NotAvailable to AlleInGebruik. An empty body, a
            // missing status or any other text is logged and returns Fout.
            GeweigerdeActivering geweigerdeActivering = JsonConvert.DeserializeObject<GeweigerdeActivering>(responseContent);
            if (geweigerdeActivering == null)
            {
                BLogging.MeldingLoggen("Onbekende response bij het aanvragen van een licentie-activering, statuscode: 409, response: " + responseContent,
                                       TraceLevel.Error);
                return EStatus.Fout;
            }

            if (geweigerdeActivering.Status == "NoLicense")
            {
                return EStatus.GeenLicentie;
            }

            if (geweigerdeActivering.Status == "NotAvailable")
            {
                return EStatus.AlleInGebruik;
            }

            BLogging.MeldingLoggen("Onbekende status bij het aanvragen van een licentie-activering, statuscode: 409, status: " + geweigerdeActivering.Status,
                                   TraceLevel.Error);
            return EStatus.Fout;
        }


        /// <summary>
        /// Sends a DELETE with the application name and session id in the body. Only 204 counts as
        /// released, and any other status or exception returns false, so the caller keeps the
        /// token.
        /// </summary>
        private async Task<Boolean> ActivatieVrijgevenAsync()
        {
            try
            {
                HttpClient client = await GeefHttpClient();

                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Delete, _BaseUrl + @"/activaties");
                request.Content = GeefStringContentVrijgeven();

                
                RSACryptoServiceProvider rsa = MaakRSACryptoServiceProvider();
                SymmetricSignatureProvider hmac = new SymmetricSignatureProvider(new SymmetricSecurityKey(rsa.ExportCspBlob(false)), "HS256");



                Byte[] data = Encoding.UTF8.GetBytes(_LicentieActivering.SessionId);
                string signed = Convert.ToBase64String(hmac.Sign(data));


                request.Headers.Add("X-Signature", signed);

                HttpResponseMessage response = await client.SendAsync(request);


                if (response.StatusCode != System.Net.HttpStatusCode.NoContent)
                {
                    BLogging.MeldingLoggen("Fout bij het vrijgeven van een licentie-activering, statuscode: " + response.StatusCode.ToString(),
                                           TraceLevel.Error);
                    return false;
                }
                BLogging.MeldingLoggen("Licentie vrijgegeven");
            }
            catch (Exception ex)
            {
                BLogging.MeldingLoggen("ActivatieVrijgevenAsync fails",
                                 TraceLevel.Error,
                                 ex);
                return false;
            }

            return true;
        }



        /// <summary>
        /// Creates a new client on each call, with the configured base address and a bearer token
        /// from the identity client. A failure to get the token reaches the caller's catch.
        /// </summary>
        public async Task<HttpClient> GeefHttpClient()
        {
            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(_BaseUrl);

            var hmm = await BClient._Instance.IdentityClient.AcquireAccessTokenAsync();
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", hmm);

            return client;
        }

        private StringContent GeefStringContentAanvragen()
        {
            var data = new
            {
                applicationName = _ApplicationName,
                hardwareId = _HardwareID
            };

            string json = JsonConvert.SerializeObject(data);

            return new StringContent(json, System.Text.Encoding.UTF8, "application/json");
        }


        /// <summary>
        /// Needs a stored token, because it reads its SessionId. ActivatieVrijgeven makes sure one
        /// exists.
        /// </summary>
        private StringContent GeefStringContentVrijgeven()
        {
            var data = new
            {
                applicationName = _ApplicationName,
                sessionId = _LicentieActivering.SessionId
            };

            string json = JsonConvert.SerializeObject(data);

            return new StringContent(json, System.Text.Encoding.UTF8, "application/json");
        }

        private static TokenValidationParameters MaakTokenValidationParameters()
        {
            RSACryptoServiceProvider rsa = MaakRSACryptoServiceProvider();
            return new TokenValidationParameters
            {
                RequireExpirationTime = true,
                RequireSignedTokens = true,
                ValidateAudience = false,
                ValidateIssuer = false,
                ValidateLifetime = false,
                IssuerSigningKey = new RsaSecurityKey(rsa)
            };
        }

        /// <summary>
        /// Reads the PEM from the IxtavoApiSigningKey setting, or from the embedded resource when
        /// that setting is absent. The PEM must hold an RSA public key, because the result of
        /// ReadObject is cast to RsaKeyParameters and only its modulus and exponent are imported,
        /// as unsigned big-endian bytes.
        /// </summary>
        public static RSACryptoServiceProvider MaakRSACryptoServiceProvider()
        {
            using (var reader = new StringReader(ConfigurationManager.AppSettings["IxtavoApiSigningKey"] ?? ProjectResources.BRmijnibis_activatie_signing_key_pem))
            {
                var pemReader = new PemReader(reader);

                var key = (RsaKeyParameters)pemReader.ReadObject();
                RSAParameters rsaParams = new RSAParameters
                {
                    Modulus = key.Modulus.ToByteArrayUnsigned(),
                    Exponent = key.Exponent.ToByteArrayUnsigned()
                };

                var rsa = new RSACryptoServiceProvider();
                rsa.ImportParameters(rsaParams);
                return rsa;
            }
        }

        // Applicatie naam voor calc-bouw(instal)-nivo
        private static string BepaalApplicationName()
        {
            string applicationName = string.Empty;
            // bool.Parse accepts only true or false text and throws on a missing setting. The
            // level is appended in lower case, so true with a level of Pro gives calc-bouw-pro.
            if (bool.Parse(ConfigurationManager.AppSettings["TradApplicatieIs-CalculerenVoorDeBouw"]))
            {
                applicationName = "calc-bouw-";
            }
            else
            {
                applicationName = "calc-instal-";
            }
            applicationName += Identity.B2CLicentie.GeefInstance().PackagingAndPricingLevel.ToLower();

            return applicationName;
        }
    }


}
