/*
 * Pairs each SMS type the application offers with a display name, the matching SOAP text type and
 * a flag saying whether a sender ID may be set. SmsTypeList either builds the offered set from the
 * ModemSMSTypeEnabled registry flag each time it is constructed, or copies a given list.
 */
using System.Collections.Generic;
using SmsCLibrary.Config;

namespace SmsCLibrary.Enums
{
    public class SmsTypeEntry
    {
        private enuSMSType smstype;
        private SmsCSoap.SmsTextTyp soapsmsType;
        private string name;
        private bool canAbsender;
        public bool CanAbsender
        {
            get { return canAbsender; }
            set { canAbsender = value; }
        }

        public SmsTypeEntry(enuSMSType smsType, string typeName, SmsCSoap.SmsTextTyp soapSmsType, bool canAbsender)
        {
            smstype = smsType;
            name = typeName;
            soapsmsType = soapSmsType;
            CanAbsender = canAbsender;
        }

        /// <summary>
        /// This constructor leaves the SOAP type at the enum's default value and CanAbsender false.
        /// </summary>
        public SmsTypeEntry(enuSMSType smsType, string typeName)
        {
            smstype = smsType;
            name = typeName;
        }

        public enuSMSType SmsType
        {
            get { return smstype; }
        }
        public SmsCSoap.SmsTextTyp SoapSmsType
        {
            get { return soapsmsType; }
        }
        /// <summary>
        /// Controls that show items through ToString display this name.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// SMS-Typen des Senders
    /// </summary>
    public class SmsTypeList : List<SmsTypeEntry>
    {
        public SmsTypeList()
        {
            // The flag is read from the registry only at construction, so a list built earlier
            // keeps its old set after the setting changes. With the flag set, the list has seven
            // entries, otherwise three. In both cases only the first two allow a sender ID.
            if (Singleton<SMSCAccount>.UniqueInstance.ModemSMSTypeEnabled)
            {
                this.Add(new SmsTypeEntry(enuSMSType.Absenderkennung, "HighQuality SMS (Absenderkennung)", SmsCSoap.SmsTextTyp.HighQuality, true));
                this.Add(new SmsTypeEntry(enuSMSType.HighQualityLong, "HighQuality SMS Lang", SmsCSoap.SmsTextTyp.HighQualityLong, true));
                this.Add(new SmsTypeEntry(enuSMSType.Fixline, "HighQuality Festnetz u. Handynummer", SmsCSoap.SmsTextTyp.PSTNFixedLine, false));
                this.Add(new SmsTypeEntry(enuSMSType.RückSMS, "Standard SMS (Rücksms)", SmsCSoap.SmsTextTyp.Standard, false));
                this.Add(new SmsTypeEntry(enuSMSType.Nummernüberprüfung, "Standard SMS Empfangsbestätigung", SmsCSoap.SmsTextTyp.StandardDeliveryNotification, false));
                this.Add(new SmsTypeEntry(enuSMSType.StandardLong, "Standard SMS Lang", SmsCSoap.SmsTextTyp.StandardLong, false));
                this.Add(new SmsTypeEntry(enuSMSType.FlashSMS, "Flash SMS", SmsCSoap.SmsTextTyp.Flash, false));
            }
            else
            {
                this.Add(new SmsTypeEntry(enuSMSType.Absenderkennung, "SMS", SmsCSoap.SmsTextTyp.HighQuality, true));
                this.Add(new SmsTypeEntry(enuSMSType.HighQualityLong, "Lange SMS", SmsCSoap.SmsTextTyp.HighQualityLong, true));
                this.Add(new SmsTypeEntry(enuSMSType.Fixline, "Festnetz u. Handynummer", SmsCSoap.SmsTextTyp.PSTNFixedLine, false));
                
            }
        }

        /// <summary>
        /// The entries are added by reference, so a change to an entry shows in both lists.
        /// </summary>
        public SmsTypeList(List<SmsTypeEntry> list)
        {
            this.AddRange(list);
        }


    }
}
