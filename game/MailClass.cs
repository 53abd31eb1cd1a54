/*
 * A plain serializable record for one mail, with defaults that mark an unset entry.
 */
using System;

[Serializable]
public class MailClass
{
    public int id = 0;
    public eMailType type = eMailType.empty;
    public string sender = "none";
    public string subject = "none";
    public string message = "none" ;
    public int jil = 0;
    /// <summary>
    /// Unlike the other strings, item and date have no default, so they start as null.
    /// </summary>
    public string item;
    public string date;
}
