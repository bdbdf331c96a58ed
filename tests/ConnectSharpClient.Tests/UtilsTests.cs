/*
 * Checks that IsValidFilename accepts spaces, digits and parentheses but rejects blank names and
 * separator or wildcard characters, and that CheckRequestError passes eNone silently but reports
 * one message for a failed connection.
 */
using System.Collections.Generic;
using Xunit;

namespace ConnectSharpClient.Tests
{
	public class UtilsTests
	{
		[Fact]
		public void IsValidFilename()
		{
			string errorMsg = "";
			Assert.True( Utils.IsValidFilename( "report 2024 (final).txt", ref errorMsg ) );
			Assert.Equal( "", errorMsg );
			foreach( string name in new[] { "", "   ", "a:b.txt", "dir/file", "what?.txt", "tab\there" } )
			{
				// Reset on each pass so that a message left by an earlier name cannot satisfy the
				// NotEqual check.
				errorMsg = "";
				Assert.False( Utils.IsValidFilename( name, ref errorMsg ) );
				Assert.NotEqual( "", errorMsg );
			}
		}

		[Fact]
		public void CheckRequestError()
		{
			var messages = new List<string>();
			Assert.True( Utils.CheckRequestError( eConnectionError.eNone, null, messages.Add ) );
			Assert.Empty( messages );
			Assert.False( Utils.CheckRequestError( eConnectionError.eCouldNotConnect, null, messages.Add ) );
			Assert.Contains( "could not be reached", Assert.Single( messages ) );
		}
	}
}
