/*
 * Tests the latest-version checker by pointing LATEST_VERSION_FILE at a temp file whose lines hold
 * an app name, a version and a download link. Check writes the lines, sets the variable and runs a
 * new checker, and Dispose deletes the file and clears the variable.
 */
using System;
using System.IO;
using Xunit;

namespace ConnectSharpClient.Tests
{
	public class VersionCheckTests : IDisposable
	{
		private readonly string m_file = Path.GetTempFileName();

		public void Dispose()
		{
			File.Delete( m_file );
			Environment.SetEnvironmentVariable( "LATEST_VERSION_FILE", null );
		}

		private CHECKER_RET Check( string lines, out CheckForLatestVersion checker )
		{
			File.WriteAllText( m_file, lines );
			Environment.SetEnvironmentVariable( "LATEST_VERSION_FILE", m_file );
			checker = new CheckForLatestVersion( "ConnectSharpClient", "en", "windows" );
			return checker.DoCheck();
		}

		[Fact]
		public void CheckForUpdates()
		{
			CheckForLatestVersion checker;
			Assert.Equal( CHECKER_RET.cr_None, Check( "OtherApp 9.0 http://other.test\nConnectSharpClient 1.10.0 http://download.test/new\n", out checker ) );
			Assert.Equal( "1.10.0", checker.GetVersion() );
			Assert.Equal( "http://download.test/new", checker.GetDownloadUrl() );
			Assert.True( checker.IsVersionGreater( "1.9.5.0" ) );
			Assert.False( checker.IsVersionGreater( "1.10.0.0" ) );
			Assert.False( checker.IsVersionGreater( "2.0" ) );

			// No line names this app, so the data is reported as bad.
			Assert.Equal( CHECKER_RET.cr_Bad_Data, Check( "OtherApp 9.0 http://other.test\n", out checker ) );
			File.Delete( m_file );
			// The file is now gone, so running the same checker again reports the source as
			// unreachable.
			Assert.Equal( CHECKER_RET.cr_CouldNotReachServer, checker.DoCheck() );
		}
	}
}
