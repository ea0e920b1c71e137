/*
 * Sends one image to a text-detection web service and returns the texts it found. The address and
 * key come from environment variables, and the image is sent base64-encoded in a JSON body. The
 * reply's first response is turned into a list of strings. Every failure, from reading the file to
 * a non-success status, is logged and turned into null.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace JALNETEC.Object
{
    public class CloudVision
    {
        public const string UrlParDefaut = "https://vision.googleapis.com/v1/images:annotate";
        public const string VariableUrl = "CLOUDVISION_URL";
        public const string VariableCle = "CLOUDVISION_KEY";

        /// <summary>
        /// Donne le texte entier puis chaque mot lu sur l'image ; une liste vide sans texte, null
        /// en cas d'erreur.
        /// </summary>
        public static List<string> CallAPI(string path)
        {
            try
            {
                var url = Environment.GetEnvironmentVariable(VariableUrl) ?? UrlParDefaut;
                // With no key set, an empty key is still appended to the query.
                var cle = Environment.GetEnvironmentVariable(VariableCle) ?? "";
                var requete = new JObject(
                    new JProperty("requests", new JArray(new JObject(
                        new JProperty("image", new JObject(new JProperty("content", Convert.ToBase64String(File.ReadAllBytes(path))))),
                        new JProperty("features", new JArray(new JObject(new JProperty("type", "TEXT_DETECTION"))))))));

                using (var client = new HttpClient())
                {
                    var contenu = new StringContent(requete.ToString(), Encoding.UTF8, "application/json");
                    // Blocks on the asynchronous call; .Result wraps errors in an
                    // AggregateException, which is why the log line uses GetBaseException.
                    var reponse = client.PostAsync(url + "?key=" + Uri.EscapeDataString(cle), contenu).Result;
                    reponse.EnsureSuccessStatusCode();
                    var json = JObject.Parse(reponse.Content.ReadAsStringAsync().Result);

                    var resultat = new List<string>();
                    // A response without textAnnotations means no text was found and gives the
                    // empty list.
                    var annotations = json["responses"][0]["textAnnotations"];
                    if (annotations != null)
                    {
                        foreach (var annotation in annotations)
                        {
                            resultat.Add((string)annotation["description"]);
                        }
                    }
                    return resultat;
                }
            }
            catch (Exception ex)
            {
                Log.Save("Erreur CloudVision.CallAPI() : " + ex.GetBaseException().Message);
                return null;
            }
        }
    }
}
