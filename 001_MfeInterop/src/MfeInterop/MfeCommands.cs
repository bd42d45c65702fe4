/*
 * Defines six immutable command holders for the MFE module, each generic in every field so callers
 * choose the field types. A constructor copies its arguments into readonly fields once, and
 * get-only properties return them unchanged; nothing is validated, so null or empty values pass
 * straight through. Every command carries Code, NumSessao and CodAtivacao, and the others add
 * fields of their own. TransportSecurityTests builds a SessionCodeCommand and hands it to
 * TransportSecurity.SendCommand; the listener reads the keys NumSessao and Code from what it
 * receives, and the reply comes back as "123456|CMD-NEUTRO".
 */
using System.Diagnostics;

namespace MfeInterop
{
    /// <summary>
    /// Command that carries the command code, the session number and the activation code.
    /// </summary>
    internal sealed class SessionCodeCommand<TCode, TNumSessao, TCodAtivacao>
    {
        /// <summary>
        /// Fields are hidden from the debugger's variable windows, so each value shows once, under
        /// its property, rather than twice.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCode code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TNumSessao numSessao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCodAtivacao codAtivacao;
        /// <summary>
        /// DebuggerHidden keeps the debugger from stopping or stepping inside this constructor,
        /// which only copies the three arguments.
        /// </summary>
        [DebuggerHidden]
        public SessionCodeCommand(TCode code, TNumSessao numSessao, TCodAtivacao codAtivacao)
        {
            this.code = code;
            this.numSessao = numSessao;
            this.codAtivacao = codAtivacao;
        }

        /// <summary>
        /// Expression-bodied and get-only: with no setter and a readonly field behind it, the value
        /// cannot change after the command is built.
        /// </summary>
        public TCode Code => this.code;

        public TNumSessao NumSessao => this.numSessao;

        public TCodAtivacao CodAtivacao => this.codAtivacao;
    }

    /// <summary>
    /// Command that associates the software house's signature with the taxpayer's CNPJ.
    /// </summary>
    internal sealed class AssociateSignatureCommand<TCode, TNumSessao, TCodAtivacao, TCnpjValue, TAssinaturaCnpjs>
    {
        /// <summary>
        /// Same layout as SessionCodeCommand: the three shared fields come first, then the two this
        /// command adds.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCode code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TNumSessao numSessao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCodAtivacao codAtivacao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCnpjValue cnpjValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TAssinaturaCnpjs assinaturaCnpjs;
        /// <summary>
        /// Parameters follow the field order, so a positional call passes the two added values
        /// last, after CodAtivacao.
        /// </summary>
        [DebuggerHidden]
        public AssociateSignatureCommand(TCode code, TNumSessao numSessao, TCodAtivacao codAtivacao, TCnpjValue cnpjValue, TAssinaturaCnpjs assinaturaCnpjs)
        {
            this.code = code;
            this.numSessao = numSessao;
            this.codAtivacao = codAtivacao;
            this.cnpjValue = cnpjValue;
            this.assinaturaCnpjs = assinaturaCnpjs;
        }

        public TCode Code => this.code;

        public TNumSessao NumSessao => this.numSessao;

        public TCodAtivacao CodAtivacao => this.codAtivacao;

        /// <summary>
        /// CnpjValue and AssinaturaCnpjs have separate type parameters, so the two may differ in
        /// type; both are stored exactly as given.
        /// </summary>
        public TCnpjValue CnpjValue => this.cnpjValue;

        public TAssinaturaCnpjs AssinaturaCnpjs => this.assinaturaCnpjs;
    }

    /// <summary>
    /// Command that activates the module for the taxpayer's CNPJ and state.
    /// </summary>
    internal sealed class ActivateSatCommand<TCode, TNumSessao, TSubComando, TCodAtivacao, TCnpj, TCuf>
    {
        /// <summary>
        /// Unlike the other commands, this one adds a sub-command, stored second, right after
        /// NumSessao.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCode code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TNumSessao numSessao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TSubComando subComando;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCodAtivacao codAtivacao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCnpj cnpj;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCuf cuf;
        /// <summary>
        /// Parameter order differs from the other commands: SubComando sits between NumSessao and
        /// CodAtivacao, so a positional call must be (code, sessao, sub, ativacao, cnpj, cuf), not
        /// the code, session, activation order used elsewhere.
        /// </summary>
        [DebuggerHidden]
        public ActivateSatCommand(TCode code, TNumSessao numSessao, TSubComando subComando, TCodAtivacao codAtivacao, TCnpj cnpj, TCuf cuf)
        {
            this.code = code;
            this.numSessao = numSessao;
            this.subComando = subComando;
            this.codAtivacao = codAtivacao;
            this.cnpj = cnpj;
            this.cuf = cuf;
        }

        public TCode Code => this.code;

        public TNumSessao NumSessao => this.numSessao;

        public TSubComando SubComando => this.subComando;

        public TCodAtivacao CodAtivacao => this.codAtivacao;

        public TCnpj Cnpj => this.cnpj;

        /// <summary>
        /// Cuf, like every property here, returns the constructor's argument with no parsing or
        /// checks.
        /// </summary>
        public TCuf Cuf => this.cuf;
    }

    /// <summary>
    /// Command that cancels the last sale, identified by its key.
    /// </summary>
    internal sealed class CancelLastSaleCommand<TCode, TNumSessao, TCodAtivacao, TChave, TDadosCancelamento>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCode code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TNumSessao numSessao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCodAtivacao codAtivacao;
        /// <summary>
        /// Chave and DadosCancelamento travel with the three shared fields; nothing here checks the
        /// key's format or content.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TChave chave;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TDadosCancelamento dadosCancelamento;
        [DebuggerHidden]
        public CancelLastSaleCommand(TCode code, TNumSessao numSessao, TCodAtivacao codAtivacao, TChave chave, TDadosCancelamento dadosCancelamento)
        {
            this.code = code;
            this.numSessao = numSessao;
            this.codAtivacao = codAtivacao;
            this.chave = chave;
            this.dadosCancelamento = dadosCancelamento;
        }

        public TCode Code => this.code;

        public TNumSessao NumSessao => this.numSessao;

        public TCodAtivacao CodAtivacao => this.codAtivacao;

        public TChave Chave => this.chave;

        public TDadosCancelamento DadosCancelamento => this.dadosCancelamento;
    }

    /// <summary>
    /// Command that sends the ICP-Brasil certificate to the module.
    /// </summary>
    internal sealed class CertificateCommand<TCode, TNumSessao, TCodAtivacao, TCertificado>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCode code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TNumSessao numSessao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCodAtivacao codAtivacao;
        /// <summary>
        /// Certificado is stored as given; its type parameter leaves the encoding entirely to the
        /// caller.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCertificado certificado;
        [DebuggerHidden]
        public CertificateCommand(TCode code, TNumSessao numSessao, TCodAtivacao codAtivacao, TCertificado certificado)
        {
            this.code = code;
            this.numSessao = numSessao;
            this.codAtivacao = codAtivacao;
            this.certificado = certificado;
        }

        public TCode Code => this.code;

        public TNumSessao NumSessao => this.numSessao;

        public TCodAtivacao CodAtivacao => this.codAtivacao;

        public TCertificado Certificado => this.certificado;
    }

    /// <summary>
    /// Command that sends the network interface configuration to the module.
    /// </summary>
    internal sealed class NetworkConfigCommand<TCode, TNumSessao, TCodAtivacao, TDadosConfiguracao>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCode code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TNumSessao numSessao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCodAtivacao codAtivacao;
        /// <summary>
        /// DadosConfiguracao is the only field this command adds; its type and content are chosen
        /// by the caller.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TDadosConfiguracao dadosConfiguracao;
        [DebuggerHidden]
        public NetworkConfigCommand(TCode code, TNumSessao numSessao, TCodAtivacao codAtivacao, TDadosConfiguracao dadosConfiguracao)
        {
            this.code = code;
            this.numSessao = numSessao;
            this.codAtivacao = codAtivacao;
            this.dadosConfiguracao = dadosConfiguracao;
        }

        public TCode Code => this.code;

        public TNumSessao NumSessao => this.numSessao;

        public TCodAtivacao CodAtivacao => this.codAtivacao;

        /// <summary>
        /// Together with the three shared getters above, this is everything the command exposes.
        /// </summary>
        public TDadosConfiguracao DadosConfiguracao => this.dadosConfiguracao;
    }
}
