namespace SmsCLibrary.Enums
{
    /// <summary>
    /// The SMS types the user can choose; SmsTypeEntry maps each to a web service type.
    /// </summary>
    public enum enuSMSType
    {
        Absenderkennung,
        HighQualityLong,
        Fixline,
        RückSMS,
        Nummernüberprüfung,
        StandardLong,
        FlashSMS
    }
}
