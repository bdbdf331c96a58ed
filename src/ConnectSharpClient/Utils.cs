using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;

namespace ConnectSharpClient
{
	public static class Utils
	{
		/// <summary>
		/// Puts the string's UTF-8 bytes and a closing 0 into a new native array. Nothing releases
		/// the array; the object it is set on copies it.
		/// </summary>
		public static SWIGTYPE_p_unsigned_char ToUtf8( string str )
		{
			byte[] bytes = Encoding.UTF8.GetBytes( str );
			SWIGTYPE_p_unsigned_char ary = ConnectClient.new_charArray( bytes.Length + 1 );
			for( int i = 0; i < bytes.Length; i++ )
				ConnectClient.charArray_setitem( ary, i, bytes[i] );
			ConnectClient.charArray_setitem( ary, bytes.Length, 0 );
			return ary;
		}

		/// <summary>
		/// Reads the bytes up to the closing 0 and decodes them as UTF-8; null reads as "".
		/// </summary>
		public static string FromUtf8( SWIGTYPE_p_unsigned_char str )
		{
			if( str == null )
				return "";
			var bytes = new List<byte>();
			for( byte b = ConnectClient.charArray_getitem( str, 0 ); b != 0; b = ConnectClient.charArray_getitem( str, bytes.Count ) )
				bytes.Add( b );
			return Encoding.UTF8.GetString( bytes.ToArray() );
		}

		/// <summary>
		/// False, with a message for the user in errorMsg, for a blank name and for a name with a
		/// character that Windows does not allow in file names.
		/// </summary>
		public static bool IsValidFilename( string filename, ref string errorMsg )
		{
			if( String.IsNullOrWhiteSpace( filename ) )
			{
				errorMsg = "Please enter a file name.";
				return false;
			}
			foreach( char c in filename )
			{
				if( Char.IsControl( c ) || "\\/:*?\"<>|".IndexOf( c ) >= 0 )
				{
					errorMsg = "A file name cannot hold any of the characters \\ / : * ? \" < > | or a control character.";
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// True when the request was sent and answered; otherwise passes the reason to setStatus.
		/// </summary>
		public static bool CheckRequestError( eConnectionError err, ConnectRequest request, Action<string> setStatus )
		{
			string reason;
			switch( err )
			{
				case eConnectionError.eNone:
					return true;
				case eConnectionError.eServerNotSpecified:
				case eConnectionError.eCouldNotOpenSocket:
				case eConnectionError.eCouldNotConnect:
					reason = "The server could not be reached.";
					break;
				case eConnectionError.eNoCAFile:
				case eConnectionError.eCAFail_UsingPeer:
				case eConnectionError.eCertError:
					reason = "The server's certificate could not be checked.";
					break;
				case eConnectionError.eBadParam:
				case eConnectionError.eUnsupportedAction:
				case eConnectionError.eWrongObjectType:
				case eConnectionError.eMissingRequiredField:
					reason = "The request was not complete.";
					break;
				default:
					reason = "The request could not be sent, or its reply could not be read.";
					break;
			}
			setStatus( String.Format( "{0} ({1})", reason, err ) );
			return false;
		}

		public static void GotoURL( string url )
		{
			try
			{
				System.Diagnostics.Process.Start( url );
			}
			catch( Exception ex )
			{
				MessageBox.Show( "The page " + url + " could not be opened:\n" + ex.Message, "Error" );
			}
		}
	}
}
