/*
 * Four immutable generic argument bundles that Program builds once per call and passes to
 * TransportSecurity.SendCommand: a session query, a bare code plus session number, a sale, and an
 * activation-code change. Each one stores its constructor arguments in readonly fields and exposes
 * them through get-only properties, which are what a JSON serializer sees. Equals compares the
 * fields in declaration order with the default comparer for each type argument. GetHashCode folds
 * the field hashes together with multipliers, and ToString fills a format string. All of these
 * three overrides read their constants (multipliers, array sizes, slot indexes, format strings)
 * from EmbeddedKeyStore and EmbeddedSecretStore at call time, so those stores must load before any
 * override runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace MfeInterop
{
    /// <summary>
    /// Immutable argument bundle for a query that carries a command code, the caller's session
    /// number, the activation code and the session number being looked up. Instances are built per
    /// call in Program and handed straight to TransportSecurity.SendCommand.
    /// </summary>
    internal sealed class SessionQueryArgs<TCode, TNumSessao, TCodAtivacao, TNumSessaoConsultada>
    {
        /// <summary>
        /// Hiding the backing fields from the debugger means debugger views show each value only
        /// once, through its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCode code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TNumSessao numSessao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCodAtivacao codAtivacao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TNumSessaoConsultada numSessaoConsultada;
        /// <summary>
        /// Stores the four values as given, with no null or range checks; a null reference argument
        /// is kept and later handled by the comparers and by the null-conditional calls in
        /// ToString.
        /// </summary>
        [DebuggerHidden]
        public SessionQueryArgs(TCode code, TNumSessao numSessao, TCodAtivacao codAtivacao, TNumSessaoConsultada numSessaoConsultada)
        {
            this.code = code;
            this.numSessao = numSessao;
            this.codAtivacao = codAtivacao;
            this.numSessaoConsultada = numSessaoConsultada;
        }

        /// <summary>
        /// Only get-only properties are exposed and the fields are readonly, so an instance cannot
        /// change after construction and its hash stays stable while it is a dictionary key or a
        /// set member.
        /// </summary>
        public TCode Code => this.code;

        public TNumSessao NumSessao => this.numSessao;

        public TCodAtivacao CodAtivacao => this.codAtivacao;

        public TNumSessaoConsultada NumSessaoConsultada => this.numSessaoConsultada;

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            // The as cast yields null for a null argument and for any other type, including this
            // class closed over different type arguments, so both cases fall through to the final
            // return.
            SessionQueryArgs<TCode, TNumSessao, TCodAtivacao, TNumSessaoConsultada> other = value as SessionQueryArgs<TCode, TNumSessao, TCodAtivacao, TNumSessaoConsultada>;
            if (other != null)
            {
                // The checks short-circuit in field order, so the first differing field skips the
                // remaining comparisons; EqualityComparer<T>.Default treats two nulls as equal and
                // uses IEquatable<T> when the type implements it.
                if (EqualityComparer<TCode>.Default.Equals(this.code, other.code))
                {
                    if (EqualityComparer<TNumSessao>.Default.Equals(this.numSessao, other.numSessao))
                    {
                        if (EqualityComparer<TCodAtivacao>.Default.Equals(this.codAtivacao, other.codAtivacao))
                        {
                            return EqualityComparer<TNumSessaoConsultada>.Default.Equals(this.numSessaoConsultada, other.numSessaoConsultada);
                        }
                    }
                }
            }
            // Reached on a type mismatch or on any differing field; the result here is not a
            // literal false but whether integer table entry 288 is nonzero.
            return EmbeddedKeyStore.GetInt32(288) != 0;
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Horner-style fold: start from entry 292 times entry 296, then for each field in
            // order add its hash and multiply by the next factor, giving ((((k292*k296 +
            // h(code))*k300 + h(numSessao))*k304 + h(codAtivacao))*k308 + h(numSessaoConsultada)),
            // where the default comparer hashes a null field as 0.
            return (((EmbeddedKeyStore.GetInt32(292) * EmbeddedKeyStore.GetInt32(296) + EqualityComparer<TCode>.Default.GetHashCode(this.code)) * EmbeddedKeyStore.GetInt32(300) + EqualityComparer<TNumSessao>.Default.GetHashCode(this.numSessao)) * EmbeddedKeyStore.GetInt32(304) + EqualityComparer<TCodAtivacao>.Default.GetHashCode(this.codAtivacao)) * EmbeddedKeyStore.GetInt32(308) + EqualityComparer<TNumSessaoConsultada>.Default.GetHashCode(this.numSessaoConsultada);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            // A null provider makes string.Format use the current culture.
            IFormatProvider provider = null;
            // The format string, the array size and the slot indexes all come from the tables; a
            // slot index outside the array throws IndexOutOfRangeException, and a placeholder
            // number at or past the array length makes string.Format throw FormatException.
            string format = EmbeddedSecretStore.GetString(970);
            object[] values = new object[EmbeddedKeyStore.GetInt32(312)];
            // When the field is null the null-conditional call leaves this slot null, and
            // string.Format renders a null argument as empty text.
            values[EmbeddedKeyStore.GetInt32(316)] = this.code?.ToString();
            values[EmbeddedKeyStore.GetInt32(320)] = this.numSessao?.ToString();
            values[EmbeddedKeyStore.GetInt32(324)] = this.codAtivacao?.ToString();
            values[EmbeddedKeyStore.GetInt32(328)] = this.numSessaoConsultada?.ToString();
            return string.Format(provider, format, values);
        }
    }

    /// <summary>
    /// Two-field bundle of a command code and a session number, built only by
    /// Program.ConsultarSATMfe, the one operation that sends no activation code.
    /// </summary>
    internal sealed class SessionArgs<TCode, TNumSessao>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCode code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TNumSessao numSessao;
        [DebuggerHidden]
        public SessionArgs(TCode code, TNumSessao numSessao)
        {
            this.code = code;
            this.numSessao = numSessao;
        }

        public TCode Code => this.code;

        public TNumSessao NumSessao => this.numSessao;

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            // A null or differently typed argument fails the cast; otherwise code is compared
            // first, and numSessao is compared only if the codes match.
            SessionArgs<TCode, TNumSessao> other = value as SessionArgs<TCode, TNumSessao>;
            if (other != null)
            {
                if (EqualityComparer<TCode>.Default.Equals(this.code, other.code))
                {
                    return EqualityComparer<TNumSessao>.Default.Equals(this.numSessao, other.numSessao);
                }
            }
            // On any mismatch the result comes from whether integer table entry 332 is nonzero.
            return EmbeddedKeyStore.GetInt32(332) != 0;
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Worked form: (k336*k340 + h(code))*k344 + h(numSessao); because the two fields get
            // different weights, swapping their values generally changes the hash.
            return (EmbeddedKeyStore.GetInt32(336) * EmbeddedKeyStore.GetInt32(340) + EqualityComparer<TCode>.Default.GetHashCode(this.code)) * EmbeddedKeyStore.GetInt32(344) + EqualityComparer<TNumSessao>.Default.GetHashCode(this.numSessao);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            IFormatProvider provider = null;
            // Uses the same formatting scheme as SessionQueryArgs.ToString, with the format at
            // string position 1130, the array size at entry 348 and the slots at entries 352 and
            // 356.
            string format = EmbeddedSecretStore.GetString(1130);
            object[] values = new object[EmbeddedKeyStore.GetInt32(348)];
            values[EmbeddedKeyStore.GetInt32(352)] = this.code?.ToString();
            values[EmbeddedKeyStore.GetInt32(356)] = this.numSessao?.ToString();
            return string.Format(provider, format, values);
        }
    }

    /// <summary>
    /// Holds a command code, session number, activation code and sale data; Program uses it for
    /// both EnviarDadosVendaMfe and TesteFimAFimMfe, which differ only in command code and timeout
    /// entry.
    /// </summary>
    internal sealed class SalesArgs<TCode, TNumSessao, TCodAtivacao, TDadosVenda>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCode code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TNumSessao numSessao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCodAtivacao codAtivacao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TDadosVenda dadosVenda;
        [DebuggerHidden]
        public SalesArgs(TCode code, TNumSessao numSessao, TCodAtivacao codAtivacao, TDadosVenda dadosVenda)
        {
            this.code = code;
            this.numSessao = numSessao;
            this.codAtivacao = codAtivacao;
            this.dadosVenda = dadosVenda;
        }

        public TCode Code => this.code;

        public TNumSessao NumSessao => this.numSessao;

        public TCodAtivacao CodAtivacao => this.codAtivacao;

        public TDadosVenda DadosVenda => this.dadosVenda;

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            SalesArgs<TCode, TNumSessao, TCodAtivacao, TDadosVenda> other = value as SalesArgs<TCode, TNumSessao, TCodAtivacao, TDadosVenda>;
            if (other != null)
            {
                // Fields are compared in the order code, numSessao, codAtivacao, dadosVenda; with
                // the string sale data that Program passes, the last check is an ordinal,
                // case-sensitive string comparison.
                if (EqualityComparer<TCode>.Default.Equals(this.code, other.code))
                {
                    if (EqualityComparer<TNumSessao>.Default.Equals(this.numSessao, other.numSessao))
                    {
                        if (EqualityComparer<TCodAtivacao>.Default.Equals(this.codAtivacao, other.codAtivacao))
                        {
                            return EqualityComparer<TDadosVenda>.Default.Equals(this.dadosVenda, other.dadosVenda);
                        }
                    }
                }
            }
            // On a mismatch the result is whether integer table entry 360 is nonzero.
            return EmbeddedKeyStore.GetInt32(360) != 0;
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Uses the same fold with seed k364*k368 and factors k372, k376 and k380; the
            // sale-data string is hashed in full on every call.
            return (((EmbeddedKeyStore.GetInt32(364) * EmbeddedKeyStore.GetInt32(368) + EqualityComparer<TCode>.Default.GetHashCode(this.code)) * EmbeddedKeyStore.GetInt32(372) + EqualityComparer<TNumSessao>.Default.GetHashCode(this.numSessao)) * EmbeddedKeyStore.GetInt32(376) + EqualityComparer<TCodAtivacao>.Default.GetHashCode(this.codAtivacao)) * EmbeddedKeyStore.GetInt32(380) + EqualityComparer<TDadosVenda>.Default.GetHashCode(this.dadosVenda);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            IFormatProvider provider = null;
            string format = EmbeddedSecretStore.GetString(1197);
            // The format is at string position 1197, the array size at entry 384 and the slots at
            // entries 388 to 400; string fields format as their own content, so the whole sale
            // payload appears in the output.
            object[] values = new object[EmbeddedKeyStore.GetInt32(384)];
            values[EmbeddedKeyStore.GetInt32(388)] = this.code?.ToString();
            values[EmbeddedKeyStore.GetInt32(392)] = this.numSessao?.ToString();
            values[EmbeddedKeyStore.GetInt32(396)] = this.codAtivacao?.ToString();
            values[EmbeddedKeyStore.GetInt32(400)] = this.dadosVenda?.ToString();
            return string.Format(provider, format, values);
        }
    }

    /// <summary>
    /// Six-field bundle for Program.TrocarCodigoDeAtivacaoMfe: command code, session, current
    /// activation code, an integer option, and the new code with its confirmation; the two new-code
    /// fields are stored separately and are not compared with each other here.
    /// </summary>
    internal sealed class ActivationCodeChangeArgs<TCode, TNumSessao, TCodAtivacao, TOpcao, TNovoCod, TConfirmaNovoCod>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCode code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TNumSessao numSessao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TCodAtivacao codAtivacao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TOpcao opcao;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TNovoCod novoCod;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TConfirmaNovoCod confirmaNovoCod;
        [DebuggerHidden]
        public ActivationCodeChangeArgs(TCode code, TNumSessao numSessao, TCodAtivacao codAtivacao, TOpcao opcao, TNovoCod novoCod, TConfirmaNovoCod confirmaNovoCod)
        {
            this.code = code;
            this.numSessao = numSessao;
            this.codAtivacao = codAtivacao;
            this.opcao = opcao;
            this.novoCod = novoCod;
            this.confirmaNovoCod = confirmaNovoCod;
        }

        public TCode Code => this.code;

        public TNumSessao NumSessao => this.numSessao;

        public TCodAtivacao CodAtivacao => this.codAtivacao;

        public TOpcao Opcao => this.opcao;

        public TNovoCod NovoCod => this.novoCod;

        public TConfirmaNovoCod ConfirmaNovoCod => this.confirmaNovoCod;

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            ActivationCodeChangeArgs<TCode, TNumSessao, TCodAtivacao, TOpcao, TNovoCod, TConfirmaNovoCod> other = value as ActivationCodeChangeArgs<TCode, TNumSessao, TCodAtivacao, TOpcao, TNovoCod, TConfirmaNovoCod>;
            if (other != null)
            {
                // There are six nested comparisons in declaration order, and any mismatch drops
                // through to the final return.
                if (EqualityComparer<TCode>.Default.Equals(this.code, other.code))
                {
                    if (EqualityComparer<TNumSessao>.Default.Equals(this.numSessao, other.numSessao))
                    {
                        if (EqualityComparer<TCodAtivacao>.Default.Equals(this.codAtivacao, other.codAtivacao))
                        {
                            if (EqualityComparer<TOpcao>.Default.Equals(this.opcao, other.opcao))
                            {
                                if (EqualityComparer<TNovoCod>.Default.Equals(this.novoCod, other.novoCod))
                                {
                                    return EqualityComparer<TConfirmaNovoCod>.Default.Equals(this.confirmaNovoCod, other.confirmaNovoCod);
                                }
                            }
                        }
                    }
                }
            }
            // On a mismatch the result is whether integer table entry 404 is nonzero.
            return EmbeddedKeyStore.GetInt32(404) != 0;
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // The seed is k408*k412, followed by one multiply-add step for each of the six fields
            // using the factors at entries 416 through 432.
            return (((((EmbeddedKeyStore.GetInt32(408) * EmbeddedKeyStore.GetInt32(412) + EqualityComparer<TCode>.Default.GetHashCode(this.code)) * EmbeddedKeyStore.GetInt32(416) + EqualityComparer<TNumSessao>.Default.GetHashCode(this.numSessao)) * EmbeddedKeyStore.GetInt32(420) + EqualityComparer<TCodAtivacao>.Default.GetHashCode(this.codAtivacao)) * EmbeddedKeyStore.GetInt32(424) + EqualityComparer<TOpcao>.Default.GetHashCode(this.opcao)) * EmbeddedKeyStore.GetInt32(428) + EqualityComparer<TNovoCod>.Default.GetHashCode(this.novoCod)) * EmbeddedKeyStore.GetInt32(432) + EqualityComparer<TConfirmaNovoCod>.Default.GetHashCode(this.confirmaNovoCod);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            IFormatProvider provider = null;
            string format = EmbeddedSecretStore.GetString(1339);
            // The format is at string position 1339, the array size at entry 436 and six slots at
            // entries 440 through 460, one for each field in declaration order.
            object[] values = new object[EmbeddedKeyStore.GetInt32(436)];
            values[EmbeddedKeyStore.GetInt32(440)] = this.code?.ToString();
            values[EmbeddedKeyStore.GetInt32(444)] = this.numSessao?.ToString();
            values[EmbeddedKeyStore.GetInt32(448)] = this.codAtivacao?.ToString();
            values[EmbeddedKeyStore.GetInt32(452)] = this.opcao?.ToString();
            values[EmbeddedKeyStore.GetInt32(456)] = this.novoCod?.ToString();
            values[EmbeddedKeyStore.GetInt32(460)] = this.confirmaNovoCod?.ToString();
            return string.Format(provider, format, values);
        }
    }
}
