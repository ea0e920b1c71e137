// Remplaçant (stand-in) du service Google Cloud Vision, injoignable ici : il répond à
// POST /v1/images:annotate (TEXT_DETECTION) dans la même forme JSON, la lecture étant faite pour de
// vrai par la commande tesseract de Debian. Le texte entier vient d'abord, puis chaque mot.
// Il écoute sur 127.0.0.1 seulement, au port que donne son démarrage (--urls).
using System.Diagnostics;
using System.Text.Json.Nodes;

var app = WebApplication.Create(args);

app.MapPost("/v1/images:annotate", async (HttpRequest requete) =>
{
    var corps = await JsonNode.ParseAsync(requete.Body);
    var reponses = new JsonArray();
    foreach (var demande in corps["requests"].AsArray())
    {
        var fichier = Path.GetTempFileName();
        await File.WriteAllBytesAsync(fichier, Convert.FromBase64String((string)demande["image"]["content"]));
        var texte = await Lire(fichier);
        File.Delete(fichier);

        var reponse = new JsonObject();
        if (texte.Length > 0)
        {
            var annotations = new JsonArray(new JsonObject { ["description"] = texte });
            foreach (var mot in texte.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            {
                annotations.Add(new JsonObject { ["description"] = mot });
            }
            reponse["textAnnotations"] = annotations;
        }
        reponses.Add(reponse);
    }
    return Results.Json(new JsonObject { ["responses"] = reponses });
});

app.Run();

static async Task<string> Lire(string fichier)
{
    var info = new ProcessStartInfo("tesseract", $"\"{fichier}\" stdout") { RedirectStandardOutput = true };
    using var processus = Process.Start(info);
    var texte = await processus.StandardOutput.ReadToEndAsync();
    await processus.WaitForExitAsync();
    if (processus.ExitCode != 0)
    {
        throw new InvalidOperationException("tesseract a échoué : " + processus.ExitCode);
    }
    return texte.Trim();
}
