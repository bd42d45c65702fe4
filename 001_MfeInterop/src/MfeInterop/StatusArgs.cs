/*
 * Immutable five-field argument bundle that Program.EnviarStatusAC fills with a command code,
 * session number, activation code, manufacturer and AC version, then hands to
 * TransportSecurity.SendCommand. Values are fixed at construction and exposed only through
 * get-only properties. Equals, GetHashCode and ToString follow the same pattern as the other
 * argument types, reading every constant they need from the integer and string tables.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace MfeInterop
{
    internal sealed class StatusArgs<TCode, TNumSessao, TCodAtivacao, TFabricante, TVersaoAC>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCode code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TNumSessao numSessao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCodAtivacao codAtivacao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TFabricante fabricante;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TVersaoAC versaoAC;
        /// <summary>
        /// Values are stored without checks; Program passes the manufacturer and version strings
        /// straight through, so a null stays null.
        /// </summary>
        [DebuggerHidden]
        public StatusArgs(TCode code, TNumSessao numSessao, TCodAtivacao codAtivacao, TFabricante fabricante, TVersaoAC versaoAC)
        {
            this.code = code;
            this.numSessao = numSessao;
            this.codAtivacao = codAtivacao;
            this.fabricante = fabricante;
            this.versaoAC = versaoAC;
        }

        public TCode Code => this.code;

        public TNumSessao NumSessao => this.numSessao;

        public TCodAtivacao CodAtivacao => this.codAtivacao;

        public TFabricante Fabricante => this.fabricante;

        public TVersaoAC VersaoAC => this.versaoAC;

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            // The cast fails for null or another type; otherwise fields are compared in order, and
            // the first mismatch ends the chain.
            StatusArgs<TCode, TNumSessao, TCodAtivacao, TFabricante, TVersaoAC> other = value as StatusArgs<TCode, TNumSessao, TCodAtivacao, TFabricante, TVersaoAC>;
            if (other != null)
            {
                if (EqualityComparer<TCode>.Default.Equals(this.code, other.code))
                {
                    if (EqualityComparer<TNumSessao>.Default.Equals(this.numSessao, other.numSessao))
                    {
                        if (EqualityComparer<TCodAtivacao>.Default.Equals(this.codAtivacao, other.codAtivacao))
                        {
                            if (EqualityComparer<TFabricante>.Default.Equals(this.fabricante, other.fabricante))
                            {
                                return EqualityComparer<TVersaoAC>.Default.Equals(this.versaoAC, other.versaoAC);
                            }
                        }
                    }
                }
            }
            // On any mismatch the result is whether integer table entry 464 is nonzero.
            return EmbeddedKeyStore.GetInt32(464) != 0;
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Computes ((((k468*k472 + h(code))*k476 + h(numSessao))*k480 + h(codAtivacao))*k484 +
            // h(fabricante))*k488 + h(versaoAC), with null fields hashing as 0.
            return ((((EmbeddedKeyStore.GetInt32(468) * EmbeddedKeyStore.GetInt32(472) + EqualityComparer<TCode>.Default.GetHashCode(this.code)) * EmbeddedKeyStore.GetInt32(476) + EqualityComparer<TNumSessao>.Default.GetHashCode(this.numSessao)) * EmbeddedKeyStore.GetInt32(480) + EqualityComparer<TCodAtivacao>.Default.GetHashCode(this.codAtivacao)) * EmbeddedKeyStore.GetInt32(484) + EqualityComparer<TFabricante>.Default.GetHashCode(this.fabricante)) * EmbeddedKeyStore.GetInt32(488) + EqualityComparer<TVersaoAC>.Default.GetHashCode(this.versaoAC);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            IFormatProvider provider = null;
            string format = EmbeddedSecretStore.GetString(1547);
            // The format is at string position 1547, the array size at entry 492 and the slots at
            // entries 496 to 512; null fields format as empty text, and a placeholder past the
            // array end throws FormatException.
            object[] values = new object[EmbeddedKeyStore.GetInt32(492)];
            values[EmbeddedKeyStore.GetInt32(496)] = this.code?.ToString();
            values[EmbeddedKeyStore.GetInt32(500)] = this.numSessao?.ToString();
            values[EmbeddedKeyStore.GetInt32(504)] = this.codAtivacao?.ToString();
            values[EmbeddedKeyStore.GetInt32(508)] = this.fabricante?.ToString();
            values[EmbeddedKeyStore.GetInt32(512)] = this.versaoAC?.ToString();
            return string.Format(provider, format, values);
        }
    }
}
