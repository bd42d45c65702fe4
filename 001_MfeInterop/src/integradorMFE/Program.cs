/*
 * Exposes the MFE operations as static methods that each return text. Every method builds one
 * argument object whose first value is a command code from the string table, adds the caller's
 * values, and passes it to TransportSecurity.SendCommand with a timeout from the integer table.
 * The resulting PayloadHolder then goes to ResponseFormatter.Format. None of the methods keeps
 * state between calls, and CancelarUltimaVendaMfe is the only one that alters an argument before
 * sending it.
 */
using MfeInterop;

namespace integradorMFE
{
    /// <summary>
    /// Public entry points. Each one packs its arguments into a command object with a command code
    /// from the string table, sends it through TransportSecurity.SendCommand with a table-selected
    /// timeout, and returns the reply as text from ResponseFormatter.Format.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Each method reads its timeout from its own table entry (604, 608, up to 688, in steps of
        /// 4), so changing one entry affects only that method.
        /// </summary>
        public static string AssociarAssinaturaMfe(int numeroSessao, string codigoDeAtivacao, string cnpjValue, string assinaturaCnpjs)
        {
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new AssociateSignatureCommand<string, int, string, string, string>(EmbeddedSecretStore.GetString(2347), numeroSessao, codigoDeAtivacao, cnpjValue, assinaturaCnpjs), EmbeddedKeyStore.GetInt32(604)));
        }

        public static string AtivarSATMfe(int numeroSessao, int subComando, string codigoDeAtivacao, string cnpj, int cuf)
        {
            // Arguments go in the order code, session, subcommand, activation code, CNPJ, UF code;
            // the type arguments list int twice, so swapping numeroSessao and subComando would
            // still compile.
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new ActivateSatCommand<string, int, int, string, string, int>(EmbeddedSecretStore.GetString(2384), numeroSessao, subComando, codigoDeAtivacao, cnpj, cuf), EmbeddedKeyStore.GetInt32(608)));
        }

        public static string AtualizarSoftwareSATMfe(int numeroSessao, string codigoDeAtivacao)
        {
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new SessionCodeCommand<string, int, string>(EmbeddedSecretStore.GetString(2403), numeroSessao, codigoDeAtivacao), EmbeddedKeyStore.GetInt32(612)));
        }

        public static string BloquearSATMfe(int numeroSessao, string codigoDeAtivacao)
        {
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new SessionCodeCommand<string, int, string>(EmbeddedSecretStore.GetString(2444), numeroSessao, codigoDeAtivacao), EmbeddedKeyStore.GetInt32(616)));
        }

        /// <summary>
        /// Uses the same command code as BloquearSATMfe and differs only in the second argument to
        /// SendCommand.
        /// </summary>
        public static string BloquearMFe(int numeroSessao, string codigoDeAtivacao)
        {
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new SessionCodeCommand<string, int, string>(EmbeddedSecretStore.GetString(2444), numeroSessao, codigoDeAtivacao), EmbeddedKeyStore.GetInt32(620)));
        }

        public static string CancelarUltimaVendaMfe(int numeroSessao, string codigoDeAtivacao, string chave, string dadosCancelamento)
        {
            // The slice of chave that starts at entry 624 with the length at entry 628 is compared
            // with string 2506; if they are equal the key is sent unchanged, otherwise that string
            // is prepended, so an already normalized key passes through as is. A null chave throws
            // NullReferenceException, and a key too short for the slice throws
            // ArgumentOutOfRangeException, both before anything is sent.
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new CancelLastSaleCommand<string, int, string, string, string>(EmbeddedSecretStore.GetString(2467), numeroSessao, codigoDeAtivacao, chave.Substring(EmbeddedKeyStore.GetInt32(624), EmbeddedKeyStore.GetInt32(628)) == EmbeddedSecretStore.GetString(2506) ? chave : EmbeddedSecretStore.GetString(2506) + chave, dadosCancelamento), EmbeddedKeyStore.GetInt32(632)));
        }

        public static string ComunicarCertificadoICPBRASILMfe(int numeroSessao, string codigoDeAtivacao, string certificado)
        {
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new CertificateCommand<string, int, string, string>(EmbeddedSecretStore.GetString(2513), numeroSessao, codigoDeAtivacao, certificado), EmbeddedKeyStore.GetInt32(636)));
        }

        public static string ConfigurarInterfaceDeRedeMfe(int numeroSessao, string codigoDeAtivacao, string dadosConfiguracao)
        {
            // Both network-configuration methods use the same argument type and differ only in
            // command code (2572 here, 2623 below) and timeout entry.
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new NetworkConfigCommand<string, int, string, string>(EmbeddedSecretStore.GetString(2572), numeroSessao, codigoDeAtivacao, dadosConfiguracao), EmbeddedKeyStore.GetInt32(640)));
        }

        public static string ConfigurarInterfaceDeRede2MFE(int numeroSessao, string codigoDeAtivacao, string DadosConfiguracao)
        {
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new NetworkConfigCommand<string, int, string, string>(EmbeddedSecretStore.GetString(2623), numeroSessao, codigoDeAtivacao, DadosConfiguracao), EmbeddedKeyStore.GetInt32(644)));
        }

        public static string ConsultarNumeroSessaoMfe(int numeroSessao, string codigoDeAtivacao, int cNumeroDeSessao)
        {
            // The caller's own session number and the session number being looked up both travel
            // as ints, in that order.
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new SessionQueryArgs<string, int, string, int>(EmbeddedSecretStore.GetString(2680), numeroSessao, codigoDeAtivacao, cNumeroDeSessao), EmbeddedKeyStore.GetInt32(648)));
        }

        public static string ConsultarSATMfe(int numeroSessao)
        {
            // This is the only operation here without an activation code, so it uses the two-field
            // SessionArgs.
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new SessionArgs<string, int>(EmbeddedSecretStore.GetString(2723), numeroSessao), EmbeddedKeyStore.GetInt32(652)));
        }

        public static string ConsultarStatusOperacionalMfe(int numeroSessao, string codigoDeAtivacao)
        {
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new SessionCodeCommand<string, int, string>(EmbeddedSecretStore.GetString(2748), numeroSessao, codigoDeAtivacao), EmbeddedKeyStore.GetInt32(656)));
        }

        public static string DesbloquearSATMfe(int numeroSessao, string codigoDeAtivacao)
        {
            // DesbloquearSATMfe and DesbloquearMFe share command code 2801 and differ only in
            // their timeout entry, as the two block methods do.
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new SessionCodeCommand<string, int, string>(EmbeddedSecretStore.GetString(2801), numeroSessao, codigoDeAtivacao), EmbeddedKeyStore.GetInt32(660)));
        }

        public static string DesbloquearMFe(int numeroSessao, string codigoDeAtivacao)
        {
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new SessionCodeCommand<string, int, string>(EmbeddedSecretStore.GetString(2801), numeroSessao, codigoDeAtivacao), EmbeddedKeyStore.GetInt32(664)));
        }

        public static string EnviarDadosVendaMfe(int numeroSessao, string codigoDeAtivacao, string dadosVenda, string nrDocumento = null)
        {
            // Only the session, activation code and sale data are packed, and the sale data is
            // passed through as received.
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new SalesArgs<string, int, string, string>(EmbeddedSecretStore.GetString(2830), numeroSessao, codigoDeAtivacao, dadosVenda), EmbeddedKeyStore.GetInt32(668)));
        }

        public static string ExtrairLogsMfe(int numeroSessao, string codigoDeAtivacao)
        {
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new SessionCodeCommand<string, int, string>(EmbeddedSecretStore.GetString(2863), numeroSessao, codigoDeAtivacao), EmbeddedKeyStore.GetInt32(672)));
        }

        public static string TesteFimAFimMfe(int numeroSessao, string codigoDeAtivacao, string dadosVenda)
        {
            // Uses the same argument type and fields as EnviarDadosVendaMfe; only the command code
            // (2886) and the timeout entry differ.
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new SalesArgs<string, int, string, string>(EmbeddedSecretStore.GetString(2886), numeroSessao, codigoDeAtivacao, dadosVenda), EmbeddedKeyStore.GetInt32(676)));
        }

        public static string TrocarCodigoDeAtivacaoMfe(int numeroSessao, string codigoDeAtivacao, int opcao, string novoCodigo, string confNovoCodigo)
        {
            // The new code and its confirmation are both forwarded as given, and this method does
            // not check that they match.
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new ActivationCodeChangeArgs<string, int, string, int, string, string>(EmbeddedSecretStore.GetString(2911), numeroSessao, codigoDeAtivacao, opcao, novoCodigo, confNovoCodigo), EmbeddedKeyStore.GetInt32(680)));
        }

        public static string EnviarStatusAC(int numeroSessao, string codigoDeAtivacao, string Fabricante, string VersaoAC)
        {
            // Fabricante and VersaoAC are placed into StatusArgs in that order, after the
            // activation code.
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new StatusArgs<string, int, string, string, string>(EmbeddedSecretStore.GetString(2956), numeroSessao, codigoDeAtivacao, Fabricante, VersaoAC), EmbeddedKeyStore.GetInt32(684)));
        }

        public static string ConsultarStatusOperacionalMfe2(int numeroSessao, string codigoDeAtivacao)
        {
            // Has the same shape as ConsultarStatusOperacionalMfe, but with command code 2985 and
            // its own timeout entry.
            return ResponseFormatter.Format(TransportSecurity.SendCommand(new SessionCodeCommand<string, int, string>(EmbeddedSecretStore.GetString(2985), numeroSessao, codigoDeAtivacao), EmbeddedKeyStore.GetInt32(688)));
        }
    }
}
