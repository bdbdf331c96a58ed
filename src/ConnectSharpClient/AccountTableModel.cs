/*
 * View model that holds one account tier and derives display strings from it: the current price,
 * storage and download allowance, plus the next tier's name, price, storage and download. Only
 * AccountType is settable. When it changes, the setter raises PropertyChanged for itself and for
 * every derived property, since none of them keeps state of its own. Each derived getter has cases
 * only for Free and Premium, and any other value, Pro included, falls through to a final default.
 */
using System.ComponentModel;

namespace ConnectSharpClient
{
    public class AccountTableModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Values start at 2, so a new instance whose field is still 0 matches no member.
        /// IsProAccountType is then false and every getter returns its default.
        /// </summary>
        public enum AccountTypeEnum { Free = 2, Premium = 3, Pro = 4 };

        private AccountTypeEnum _accountType;

        public AccountTypeEnum AccountType
        {
            get { return _accountType; }
            set
            {
                // Assigning the current value raises no events.
                if (_accountType != value)
                {
                    _accountType = value;

                    // All ten notifications go out after the field is updated, so handlers that
                    // read the derived properties see the new tier.
                    Notify(AccountTypeEventArgs);
                    Notify(YourAccountPriceEventArgs);
                    Notify(YourAccountStorageEventArgs);
                    Notify(YourAccountDownloadEventArgs);
                    Notify(UpgradeAccountPriceEventArgs);
                    Notify(UpgradeAccountNameEventArgs);
                    Notify(UpgradeAccountStorageEventArgs);
                    Notify(UpgradeAccountDownloadEventArgs);
                    Notify(IsProAccountTypeEventArgs);
                    Notify(NotIsProAccountTypeEventArgs);
                }
            }
        }

        /// <summary>
        /// These argument objects are static and shared by all instances, so each change reuses
        /// them instead of allocating new ones.
        /// </summary>
        private static readonly PropertyChangedEventArgs YourAccountPriceEventArgs = new PropertyChangedEventArgs("YourAccountPrice");
        private static readonly PropertyChangedEventArgs IsProAccountTypeEventArgs = new PropertyChangedEventArgs("IsProAccountType");
        private static readonly PropertyChangedEventArgs NotIsProAccountTypeEventArgs = new PropertyChangedEventArgs("NotIsProAccountType");
        private static readonly PropertyChangedEventArgs YourAccountStorageEventArgs = new PropertyChangedEventArgs("YourAccountStorage");
        private static readonly PropertyChangedEventArgs YourAccountDownloadEventArgs = new PropertyChangedEventArgs("YourAccountDownload");
        private static readonly PropertyChangedEventArgs UpgradeAccountPriceEventArgs = new PropertyChangedEventArgs("UpgradeAccountPrice");
        private static readonly PropertyChangedEventArgs UpgradeAccountNameEventArgs = new PropertyChangedEventArgs("UpgradeAccountName");
        private static readonly PropertyChangedEventArgs UpgradeAccountStorageEventArgs = new PropertyChangedEventArgs("UpgradeAccountStorage");
        private static readonly PropertyChangedEventArgs UpgradeAccountDownloadEventArgs = new PropertyChangedEventArgs("UpgradeAccountDownload");
        private static readonly PropertyChangedEventArgs AccountTypeEventArgs = new PropertyChangedEventArgs("AccountType");

        public bool IsProAccountType { get { return _accountType == AccountTypeEnum.Pro; } }
        public bool NotIsProAccountType { get { return _accountType != AccountTypeEnum.Pro; } }

        public string YourAccountPrice
        {
            get
            {
                // Pro has no case here, so it takes the final return. For example, AccountType =
                // Pro gives an empty string, the same as Free.
                switch (_accountType)
                {
                    case AccountTypeEnum.Free: return "";
                    case AccountTypeEnum.Premium: return "$120 / Year";
                }
                return "";
            }
        }

        public string YourAccountStorage
        {
            get
            {
                switch (_accountType)
                {
                    case AccountTypeEnum.Free: return "1 GB";
                    case AccountTypeEnum.Premium: return "2 GB";
                }
                // Pro and any unnamed value end up here, so Pro reports 1 GB, the same as Free.
                return "1 GB";
            }
        }

        public string YourAccountDownload
        {
            get
            {
                switch (_accountType)
                {
                    case AccountTypeEnum.Free: return "10 GB / Month";
                    case AccountTypeEnum.Premium: return "40 GB / Month";
                }
                return "10 GB / Month";
            }
        }

        public string UpgradeAccountPrice
        {
            get
            {
                switch (_accountType)
                {
                    case AccountTypeEnum.Free: return "$120 / Year";
                    case AccountTypeEnum.Premium: return "$180 / Year";
                }
                // For Pro, all four upgrade getters return the Free row, such as Upgrade to
                // Premium at $120 / Year.
                return "$120 / Year";
            }
        }

        public string UpgradeAccountName
        {
            get
            {
                switch (_accountType)
                {
                    case AccountTypeEnum.Free: return "Upgrade to Premium";
                    case AccountTypeEnum.Premium: return "Upgrade to Pro";
                }
                return "Upgrade to Premium";
            }
        }

        public string UpgradeAccountStorage
        {
            get
            {
                switch (_accountType)
                {
                    case AccountTypeEnum.Free: return "2 GB";
                    case AccountTypeEnum.Premium: return "8 GB";
                }
                return "2 GB";
            }
        }

        public string UpgradeAccountDownload
        {
            get
            {
                switch (_accountType)
                {
                    case AccountTypeEnum.Free: return "40 GB / Month";
                    case AccountTypeEnum.Premium: return "80 GB / Month";
                }
                return "40 GB / Month";
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void Notify(PropertyChangedEventArgs e)
        {
            // With no subscribers, a change raises nothing and goes unnoticed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
    }
}
