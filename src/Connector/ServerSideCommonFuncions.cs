/*
 * Turns a DateTime or name parts into display strings: an upper-case ordinal day such as "22ND",
 * an English month name followed by the year, and a space-joined full name. The three methods
 * share no state and can be called in any order, and the two date methods return an empty string
 * if their body throws.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Data.SqlClient;
using DataEnumerations;

namespace Connector
{
    /// <summary>
    /// Common functions used on server sides.
    /// </summary>
    public class ServerSideCommonFuncions
    {
        /// <summary>
        /// Extracts date no from tempDate (DateTime).
        /// </summary>
        /// <param name="tempDate">DateTime value of date</param>
        /// <returns>String value of date no</returns>
        public string extractDateNo(DateTime tempDate)
        {
            string suffix = "";
            int dayOfMonth = 0;
            try {
                dayOfMonth = tempDate.Day;
                // DateTime.Day is always between 1 and 31, so every input passes this check and
                // gets a suffix.
                if (dayOfMonth < 32)
                {
                    // Only days 1, 2, 3, 21, 22, 23 and 31 get a special suffix. Every other day
                    // falls through to "TH", including 11, 12 and 13, so 22 gives "22ND" and 12
                    // gives "12TH".
                    if (dayOfMonth == 2)
                    {
                        suffix = "ND";
                    }
                    else if (dayOfMonth == 1)
                    {
                        suffix = "ST";
                    }
                    else if (dayOfMonth == 3)
                    {
                        suffix = "RD";
                    }
                    else if (dayOfMonth == 22)
                    {
                        suffix = "ND";
                    }
                    else if (dayOfMonth == 21)
                    {
                        suffix = "ST";
                    }
                    else if (dayOfMonth == 23)
                    {
                        suffix = "RD";
                    }
                    else if (dayOfMonth == 31)
                    {
                        suffix = "ST";
                    }
                    else
                    {
                        suffix = "TH";
                    }
                }
                // The day is not zero-padded, so day 5 yields "5TH" rather than "05TH".
                return dayOfMonth.ToString() + suffix;
            } catch {
                return "";
            }
        }

        /// <summary>
        /// Extracts month and year from tempDate.
        /// </summary>
        /// <param name="tempDate">DataTime value.</param>
        /// <returns>String value of month and year</returns>
        public string extractMonthYear(DateTime tempDate)
        {
            // This would stay empty only if no case matched, which cannot happen because
            // DateTime.Month is always between 1 and 12.
            string monthYear = "";
            try
            {
                switch (tempDate.Month)
                {
                    case 1:
                        monthYear = "January";
                        break;
                    case 2:
                        monthYear = "February";
                        break;
                    case 3:
                        monthYear = "March";
                        break;
                    case 4:
                        monthYear = "April";
                        break;
                    case 5:
                        monthYear = "May";
                        break;
                    case 6:
                        monthYear = "June";
                        break;
                    case 7:
                        monthYear = "July";
                        break;
                    case 8:
                        monthYear = "August";
                        break;
                    case 9:
                        monthYear = "September";
                        break;
                    case 10:
                        monthYear = "October";
                        break;
                    case 11:
                        monthYear = "November";
                        break;
                    case 12:
                        monthYear = "December";
                        break;
                }
                // The year follows a single space with no padding, so month 3 produces "March", a
                // space, and then the year digits.
                return monthYear + " " + tempDate.Year.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Extracts fullname FirstName MiddleName LastName
        /// </summary>
        public string extractFullname(string FirstName, string MiddleName, string LastName) {
            string FullName = "";
            // Only a middle name exactly equal to the empty string is dropped. Any other value,
            // including whitespace, is placed between the first and last names with one space on
            // each side.
            if (MiddleName == "")
            {
                FullName = FirstName + " " + LastName;
            }
            else
            {
                FullName = FirstName + " " + MiddleName + " " + LastName;
            }
            return FullName;
        }
    }
}
