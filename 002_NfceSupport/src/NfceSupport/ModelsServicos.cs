/*
 * Holds the data shapes and settings shared by the NFCe wrappers, plus a SQLite reader.
 * EnvelopeRequest is the object the wrapper methods fill and hand to RequestHelper.ToJson.
 * ServiceConstants gathers path segments, the content type, the log table prefix and the DDL for
 * the data00001 table, plus two codes read from an embedded resource. LocalDatabase keeps one
 * static connection to NFCE.db. SqlReader runs a query on it, opening the connection through
 * ConnectionCheck and closing it in finally, so every call leaves it closed.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Dynamic;
using System.Security.Policy;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace NfceSupport
{
    /// <summary>
    /// Groups the four credential strings that EnvelopeRequest also carries under the same names.
    /// </summary>
    internal class TaxpayerCredentials
    {
        public string CnpjContribuinte { get; set; }
        public string InscricaoEstadualContribuinte { get; set; }
        public string CnpjSoftwarehouse { get; set; }
        public string SoftwarehouseKey { get; set; }
    }

    /// <summary>
    /// Every property is a plain string with a null default. The shown wrappers fill only some of
    /// them, so DataHoraTransacao, NFCEXmlPath, NFCEXmRetorno and NFCENFE reach ToJson as null from
    /// those callers.
    /// </summary>
    internal class EnvelopeRequest
    {
        public string Identificador { get; set; }
        public string NumeroSessao { get; set; }
        public string DataHoraTransacao { get; set; }
        public string CnpjContribuinte { get; set; }
        public string InscricaoEstadualContribuinte { get; set; }
        public string CnpjSoftwarehouse { get; set; }
        public string SoftwarehouseKey { get; set; }
        public string NFCEXmlPath { get; set; }
        public string NFCEXmlString { get; set; }
        public string NFCEXmRetorno { get; set; }
        public string component { get; set; }
        public string method { get; set; }
        public string parameters { get; set; }
        public string NumeroCFe { get; set; }
        public string DataHoraCfeGerado { get; set; }
        public string versaoDados { get; set; }
        public string cUF { get; set; }
        public string ValorNFCE { get; set; }
        public string NFCENFE { get; set; }
    }

    internal class ServiceConstants
    {
        internal const string MerchantsPath = "1/Merchants/";
        internal const string NfePath = "1/Nfe/";
        internal const string NfcePath = "1/Nfce/";
        internal const string NfcehPath = "1/Nfceh/";
        internal const string SubscriptionKey = "YOUR-SUBSCRIPTION-KEY";
        internal const string JsonContentType = "application/json; charset=utf-8";
        internal const string LogTablePrefix = "NFCELOG_";
        internal const string IntegratorBaseUrl = "https://nfce-integrator.example";
        /// <summary>
        /// IF NOT EXISTS lets this statement run repeatedly without error. Besides Id, all
        /// seventeen columns are TEXT, so stored values are strings, and the inline comments record
        /// what each DataNN holds.
        /// </summary>
        internal const string CreateDataTableSql = "\r\n        CREATE TABLE IF NOT EXISTS data00001 ( -- controle de envio dos dados de vendas EnviarDadosVendas NFCE\r\n            Id INTEGER PRIMARY KEY AUTOINCREMENT,\r\n            Data01                    TEXT, -- NumeroSessao\r\n\t        Data02                    TEXT, -- XmlRecebido\r\n\t        Data03                    TEXT, -- XmlNFCESEFAZ\r\n\t        Data04                    TEXT, -- NumeroDocumento\r\n\t        Data05                    TEXT, -- MaqSolicitante\r\n\t        Data06                    TEXT, -- IPInterno\r\n\t        Data07                    TEXT, -- IPExterno\r\n\t        Data08                    TEXT, -- XmlAssinadoSH\r\n\t        Data09                    TEXT, -- CnpjContribuinte\r\n\t        Data10                    TEXT, -- InscricaoEstadualContribuinte\r\n\t        Data11                    TEXT, -- CnpjSoftwarehouse\r\n\t        Data12                    TEXT, -- SoftwarehouseKey\r\n\t        Data13                    TEXT, -- DataHoraTransacao\r\n\t        Data14                    TEXT, -- Seq\r\n            Data15                    TEXT, -- XmlVendaRetorno\r\n            Data16                    TEXT, -- Salvo\r\n            Data17                    TEXT  -- Identificador\r\n        );";

        /// <summary>
        /// These two are static fields, not constants: they are read from EmbeddedResource during
        /// type initialization, and a failure there surfaces as a TypeInitializationException.
        /// </summary>
        internal static int FirstStatusCode = EmbeddedResource.GetInt32(116);
        internal static int SecondStatusCode = EmbeddedResource.GetInt32(120);
    }

    internal static partial class LocalDatabase
    {
        /// <summary>
        /// One connection object is shared by every LocalDatabase caller. Its file path comes from
        /// RequestHelper.GetFullPath, and SqlReader opens and closes it around each query.
        /// </summary>
        internal static readonly System.Data.SQLite.SQLiteConnection Connection = new System.Data.SQLite.SQLiteConnection(string.Format("Data Source={0}", RequestHelper.GetFullPath("NFCE.db")));
        
        /// <summary>
        /// Runs sql as given and returns one dictionary per row, keyed by column name. Every value
        /// is stored as a string even though the dictionary type allows object: BOOLEAN columns go
        /// through Convert.ToString, null or empty values become string.Empty, and everything else
        /// goes through ToString. A query with no rows returns an empty list.
        /// </summary>
        internal static List<Dictionary<string, object>> SqlReader(string sql)
        {
            //Parameter com nome de query que será executada.
            List<Dictionary<string, object>> dict = new List<Dictionary<string, object>>();
            // Only SQLiteException is caught; any other exception propagates after finally closes
            // the connection.
            try
            {
                // Verifica se o objeto esta fechado, e se estiver então é aberto.
                ConnectionCheck();
                //Executa comando SQlite
                using SQLiteCommand sqlite_comm = new SQLiteCommand(Connection);
                sqlite_comm.CommandText = sql;
                using SQLiteDataReader sqlite_datareader = sqlite_comm.ExecuteReader();
                // Column names are read once, and only when rows exist, because the list is used
                // solely inside the row loop.
                List<string> headers = new List<string>();
                // Verifica se contém nome de campos na tabela
                if (sqlite_datareader.HasRows)
                {
                    // Pega nomes de Campos da tabela
                    for (int i = 0; i < sqlite_datareader.FieldCount; i++)
                        headers.Add(sqlite_datareader.GetName(i));

                    // Faz a leitura dos dados
                    while (sqlite_datareader.Read())
                    {
                        // If two result columns share a name, the second Add throws
                        // ArgumentException, which the SQLite catch below does not handle.
                        Dictionary<string, object> row = new Dictionary<string, object>();

                        for (int i = 0; i < headers.Count; i++)
                        {
                            // For example, a BOOLEAN cell holding true comes out as "True" if the
                            // provider returns a bool. A NULL cell yields DBNull, whose ToString
                            // is empty, so it becomes string.Empty.
                            string campo = headers[i];
                            // Verifica se Campo da base é Boolean
                            if (sqlite_datareader.GetDataTypeName(sqlite_datareader.GetOrdinal(campo)) == "BOOLEAN")
                                row.Add(campo.ToString(), Convert.ToString(sqlite_datareader[campo]));
                            else if (sqlite_datareader[campo] != null && !string.IsNullOrEmpty(sqlite_datareader[campo].ToString())) // Verifica se campo da base de dados tem valor, e ele não é nulo ou vazio
                                row.Add(campo.ToString(), sqlite_datareader[campo].ToString());
                            else // Caso o Campo não tenha valor então é substituido por empty
                                row.Add(campo.ToString(), string.Empty);
                        }
                        dict.Add(row);
                    }
                }
            }
            catch (System.Data.SQLite.SQLiteException err)
            {
                // Logging here lets the method return normally, and rows added before the failure
                // stay in the list, so a partial result is possible.
                ErrorLogger.SaveLog(err.ToString(), "Metodo:SqlReader->", "Falha ao executar sql: ");
            }
            finally { ConnectionClose(); }
            // Callers get an empty list both for no rows and for an SQLite error that hits before
            // the first row; only the log tells these apart.
            return dict;
        }
    }
}
