/*
 * Defines the abstract message types for the exchange with the tax office: a status, the message
 * kinds and the tax kinds. IElsterMessageContainer lists a client pool's messages and maps an
 * order's numeric status to ElsterMsgStatus, which the enumerator stores in each message it loads.
 * IVdbVvw runs operations on a set of rights and returns int codes.
 */
namespace RConnect.Definitions {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// An item of the communication with the tax office.
    /// </summary>
    public abstract class eCommunicationBase : IDisposable {
        public abstract void Dispose();
    }

    /// <summary>
    /// An ELSTER message.
    /// </summary>
    public abstract class eMessageBase : eCommunicationBase {
        public enum ElsterMsgStatus {
            Send,
            Pending,
            Acknowledged,
        }

        /// <summary>
        /// The member order fixes the numbers: SetQuery sets bit 1 &lt;&lt; value in its search
        /// mask (SonstigeNachricht 1, Fristverlaengerung 2, AnpassungVorauszahlung 4), and MoveNext
        /// casts a native record's type to this enum, so reordering changes both.
        /// </summary>
        public enum ElsterNachrichtenTyp {
            SonstigeNachricht,
            Fristverlaengerung,
            AnpassungVorauszahlung,
        }

        public enum ElsterSteuerart {
            Einkommensteuer,
            Koerperschaftsteuer,
            Gewerbesteuer,
            Umsatzsteuer,
        }

        /// <summary>
        /// The status of the message, from the status of its order.
        /// </summary>
        public ElsterMsgStatus Status { get; set; }
    }

    public abstract class eSonstigeNachricht : eMessageBase {
    }

    public abstract class eFristverlaengerung : eMessageBase {
        public abstract List<ElsterSteuerart> Steuerarten { get; set; }
    }

    public abstract class eAnpassungVorauszahlung : eMessageBase {
        /// <summary>
        /// A separate enum without Umsatzsteuer; its three members have the same names and values
        /// as the first three of ElsterSteuerart, but converting between the two needs a cast.
        /// </summary>
        public enum AntragSteuerart {
            Einkommensteuer,
            Koerperschaftsteuer,
            Gewerbesteuer,
        }

        public abstract List<AntragSteuerart> Antraege { get; set; }
    }

    public interface IElsterMessageContainer {
        IEnumerable<eCommunicationBase> GetElsterNachrichten(int kanzleiTopfId, string selektion, ref int result);
        eMessageBase.ElsterMsgStatus MapAuftragsstatus(int auftragsStatus);
    }

    /// <summary>
    /// A right granted in the power-of-attorney database.
    /// </summary>
    public interface IVdbVvwRecht {
    }

    public interface IVdbVvw : IDisposable {
        int AbholungPOZ(IEnumerable<IVdbVvwRecht> antraege);
        int AbrufRechteListe(IEnumerable<IVdbVvwRecht> antraege);
        int Beleganzeige(IEnumerable<IVdbVvwRecht> antraege, IDictionary<string, string> variablen);
        int UebertragungVdbVvwBRM(IEnumerable<IVdbVvwRecht> antraege);
        int StornierungStKtoBRM(IEnumerable<IVdbVvwRecht> antraege);
    }
}
