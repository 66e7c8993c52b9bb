/*
 * Declares MailReportCellData, a class with no members.
 */
using UnityEngine;

public class MailReportCellData
{
}
