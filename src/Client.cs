/*
 * Stores the client list as a text file, one client per line written as the name, the $//$
 * delimiter, then the integer id, and loads it back into Client objects. Clients are compared and
 * hashed by Id alone, so two entries with the same Id but different names count as equal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace JALNETEC
{
    public class Client
    {
        public const string ClientsPath = "C:\\ProgramData\\JALNETEC\\ClientFile.txt";
        public const string delimiter = "$//$";

        public int Id { get; set; }
        public string Nom { get; set; }

        public Client() { }

        public Client(string nom, int id)
        {
            Nom = nom;
            Id = id;
        }

        public static List<Client> ChargementClients()
        {
            List<Client> clients = new List<Client>();
            try
            {
                var lignes = File.ReadAllLines(ClientsPath).ToList();
                foreach (var ligne in lignes)
                {
                    var parts = ligne.Split(new[] { delimiter }, StringSplitOptions.None);
                    // Only the first two parts are used; a missing file, a line without a
                    // delimiter or a non-integer id throws, is logged, then rethrown to the
                    // caller, while an empty file gives an empty list.
                    var client = new Client(parts[0], int.Parse(parts[1]));
                    clients.Add(client);
                }
            }
            catch(Exception ex)
            {
                Log.Save("Erreur lors du chargement des clients. Vérifier que le fichier existe et soit bien formatté");
                throw ex;
            }
            return clients;
        }

        public static void SauvegarderListeClients(List<Client> clients)
        {
            try
            {
                // Opening with append false truncates the file, so the whole list is rewritten on
                // every save.
                using (var writer = new StreamWriter(ClientsPath, false))
                {
                    foreach (var client in clients)
                    {
                        var ligne = $"{client.Nom}{delimiter}{client.Id}";
                        writer.WriteLine(ligne);
                    }
                }
            }
            catch(Exception ex)
            {
                Log.Save("Erreur lors de la sauvegarde des clients : " +ex.Message);
                throw new Exception("Erreur lors de la sauvegarde des clients : " + ex.Message);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj is Client other)
            {
                return this.Id == other.Id;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
