/*
 * Turns an LDAP distinguished name into a slash-separated folder path: the dc= parts form a dotted
 * domain, then ou= parts follow from outermost to innermost, and cn= parts are dropped.
 */
using System;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.ADSecurityGroups
{
    internal static class DistinguishedNameToFolderConverter
    {
        public static string Convert(string distinguishedName)
        {
            string domainName="";
            List<string> ouName = new List<string>();
            string folderName;

            foreach(string piece in distinguishedName.Split(','))
            {
                string area = piece.Trim();
                // Pieces too short for a type prefix are skipped.
                if (area.Length < 3)
                    continue;
                switch (area.Substring(0,3).ToLower())
                {
                    case "cn=":
                        break;
                    case "ou=":
                        ouName.Add(area.Substring(3));
                        break;
                    case "dc=":
                        domainName += area.Substring(3);
                        domainName += ".";
                        break;
                }
            }

            // Drops the trailing dot. At least one dc= part is needed, or Substring gets length -1
            // and throws.
            folderName = domainName.Substring(0,domainName.Length - 1);
            // The name lists OUs innermost first, so walking backwards turns
            // OU=Staff,OU=Sales,DC=corp,DC=local into corp.local/Sales/Staff.
            for(int i = ouName.Count-1; i>=0; i--)
            {
                folderName = folderName + @"/" + ouName[i];
            }

            folderName = folderName.Replace("\r", "");
            folderName = folderName.Replace("\n", "");

            return folderName;
        }
    }
}
