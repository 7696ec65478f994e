/*
 * Joins each result's first license key into one semicolon-separated string, keeping array order.
 */
using System;

using Dalrivex.Uploader.IU_KeyRequester.com.dalrivex.www;

namespace Dalrivex.Uploader.IU_KeyRequester.Model.License
{
  internal sealed class LicenseCombiner
  {
    public static string Combine(LicenseKeyRequestResult2[] licenses)
    {
      if (licenses == null || licenses.Length == 0)
      {
        // An empty array throws the same null-argument exception as a null one.
        throw new ArgumentNullException("licenses");
      }

      string result = string.Empty;

      foreach (var license in licenses)
      {
        // Separators go only between keys, so keys A and B give "A;B".
        if (result.Length > 0)
        {
          result += ";";
        }
        result += license.Licenses[0].Key;
      }

      return result;
    }
  }
}
