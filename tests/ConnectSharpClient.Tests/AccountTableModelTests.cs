/*
 * Checks that setting AccountType on AccountTableModel raises a change notification for it and for
 * each text derived from it, in a fixed order, and that the texts follow the chosen type.
 */
using System.Collections.Generic;
using Xunit;

namespace ConnectSharpClient.Tests
{
	public class AccountTableModelTests
	{
		[Fact]
		public void TextsFollowTheAccountType()
		{
			var model = new AccountTableModel();
			var changed = new List<string>();
			model.PropertyChanged += ( sender, e ) => changed.Add( e.PropertyName );

			model.AccountType = AccountTableModel.AccountTypeEnum.Free;
			// The order is part of the check, so reordering the model's notifications fails this
			// test.
			Assert.Equal( new[] { "AccountType", "YourAccountPrice", "YourAccountStorage", "YourAccountDownload", "UpgradeAccountPrice",
				"UpgradeAccountName", "UpgradeAccountStorage", "UpgradeAccountDownload", "IsProAccountType", "NotIsProAccountType" }, changed );
			Assert.Equal( "1 GB", model.YourAccountStorage );
			Assert.Equal( "Upgrade to Premium", model.UpgradeAccountName );
			Assert.True( model.NotIsProAccountType );

			model.AccountType = AccountTableModel.AccountTypeEnum.Premium;
			Assert.Equal( "$120 / Year", model.YourAccountPrice );
			Assert.Equal( "40 GB / Month", model.YourAccountDownload );
			Assert.Equal( "Upgrade to Pro", model.UpgradeAccountName );
			Assert.Equal( "$180 / Year", model.UpgradeAccountPrice );

			model.AccountType = AccountTableModel.AccountTypeEnum.Pro;
			Assert.True( model.IsProAccountType );
			Assert.False( model.NotIsProAccountType );

			// Setting the type the model already holds must raise no notifications at all.
			changed.Clear();
			model.AccountType = AccountTableModel.AccountTypeEnum.Pro;
			Assert.Empty( changed );
		}
	}
}
