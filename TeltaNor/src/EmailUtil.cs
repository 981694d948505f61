/*
 * Opens the platform email composer prefilled with subject, body and recipients, returning true
 * once composing returns and false after logging any exception.
 */
using System;
using System.Collections.Generic;
using System.Security.Authentication.ExtendedProtection;
using System.Threading.Tasks;
using TeltaNor.Resources.RESX;
using Xamarin.Essentials;

namespace TeltaNor
{
	public static class EmailUtil
	{
		public static async Task<bool> InvokeEmailClient(string subject, string body, List<string> recipients)
		{
			try
			{
				await Email.ComposeAsync(new EmailMessage()
				{
					Subject = subject,
					Body = body,
					To = recipients
				});
				// True means only that the composer call did not throw.
				return (true);
			}
			catch (Exception ex)
			{
				// Exception thrown and no email client available or compose canceled
				App.Logger.LogException(ex);
				return (false);
			}
		}
	}
}
