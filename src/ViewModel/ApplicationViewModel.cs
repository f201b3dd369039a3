/*
 * Exposes the readings of an Application model as bindable properties. Each property reads through
 * to the model. Each setter writes to the model and raises PropertyChanged, but only when the new
 * value differs from the stored one. That way, repeating the same value sends no notifications.
 */
using DeviceManager.WPF.View;

namespace DeviceManager.WPF.ViewModel
{
    public class ApplicationViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Every property below reads and writes through this instance, so it must not be null.
        /// </summary>
        Application _Application;

        /// <summary>
        /// Raised with the exact property name, which WPF bindings match against their binding
        /// paths.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public ApplicationViewModel()
        {
            // The zeros here equal the defaults. BluetoothDevice and BluetoothDeviceDelay are not
            // set, so they start as false and 0.
            _Application = new Application()
            {
                RPM = 0,
                Speed = 0,
                Map = 0,
                ThrottleTPS = 0,
                Lambda = 0,
                WaterTemperature = 0,
                AirTemperature = 0,
                POT = 0,
                Battery = 0,
                Altitude = 0,
                FuelPressure = 0,
                DownSwitch = 0,
                UpSwitch = 0,
                PedalTPS = 0,
                ErrorCode = 0,
                Language = "English"
            };
        }

        /// <summary>
        /// Replacing the model raises no PropertyChanged, so bound views keep showing the old
        /// values until each property is set again. Setting it to null makes every wrapper property
        /// throw.
        /// </summary>
        public Application Application {
            get
            {
                return _Application;
            }
            set
            {
                _Application = value;
            }
        }

        public string Language
        {
            get
            {
                return Application.Language;
            }

            set
            {

                // String != compares by content, so assigning an equal string raises no event.
                if (this.Application.Language != value)
                {
                    this.Application.Language = value;
                    this.RaisePropertyChanged("Language");
                }


            }
        }

        public int RPM
        {
            get
            {
                return Application.RPM;
            }

            set
            {

                // The comparison means repeated identical readings cause no UI update. Only a real
                // change, for example 800 to 850, notifies.
                if (this.Application.RPM != value)
                {
                    this.Application.RPM = value;
                    this.RaisePropertyChanged("RPM");
                }


            }
        }

        public int Speed
        {
            get
            {
                return Application.Speed;
            }

            set
            {

                if (this.Application.Speed != value)
                {
                    this.Application.Speed = value;
                    this.RaisePropertyChanged("Speed");
                }

            }
        }

        public int Map
        {
            get
            {
                return Application.Map;
            }

            set
            {

                if (this.Application.Map != value)
                {
                    // Writing through Application here, without this, goes to the same model as
                    // this.Application.
                    Application.Map = value;
                    this.RaisePropertyChanged("Map");
                }


            }
        }

        public int ThrottleTPS
        {
            get
            {
                return Application.ThrottleTPS;
            }

            set
            {

                if (this.Application.ThrottleTPS != value)
                {
                    Application.ThrottleTPS = value;
                    // The string passed must match the property name exactly. A typo would still
                    // compile, but bound controls would stop refreshing.
                    this.RaisePropertyChanged("ThrottleTPS");
                }


            }
        }

        public int Lambda
        {
            get
            {
                return Application.Lambda;
            }

            set
            {

                if (this.Application.Lambda != value)
                {
                    Application.Lambda = value;
                    this.RaisePropertyChanged("Lambda");
                }


            }
        }

        public int WaterTemperature
        {
            get
            {
                return Application.WaterTemperature;
            }

            set
            {

                if (this.Application.WaterTemperature != value)
                {
                    Application.WaterTemperature = value;
                    this.RaisePropertyChanged("WaterTemperature");
                }


            }
        }

        public int AirTemperature
        {


            get
            {
                return Application.AirTemperature;
            }

            set
            {
                if (this.Application.AirTemperature != value)
                {
                    Application.AirTemperature = value;
                    this.RaisePropertyChanged("AirTemperature");
                }

            }
        }

        public int POT
        {


            get
            {
                return Application.POT;
            }

            set
            {
                if (this.Application.POT != value)
                {
                    Application.POT = value;
                    this.RaisePropertyChanged("POT");
                }

            }
        }

        public double Battery
        {
            get
            {
                return Application.Battery;
            }

            set
            {
                // Doubles are compared exactly, so even a tiny difference such as 12.5 against
                // 12.500001 counts as a change and raises the event.
                if (this.Application.Battery != value)
                {
                    Application.Battery = value;
                    this.RaisePropertyChanged("Battery");
                }

            }
        }

        public int Altitude
        {
            get
            {
                return Application.Altitude;
            }

            set
            {
                if (this.Application.Altitude != value)
                {
                    Application.Altitude = value;
                    this.RaisePropertyChanged("Altitude");
                }

            }
        }

        public int FuelPressure
        {
            get
            {
                return Application.FuelPressure;
            }

            set
            {
                if (this.Application.FuelPressure != value)
                {
                    // Changes made directly on the model, or through its public fields, raise
                    // nothing. Only this setter notifies.
                    Application.FuelPressure = value;
                    this.RaisePropertyChanged("FuelPressure");
                }

            }
        }

        public int DownSwitch
        {
            get
            {
                return Application.DownSwitch;
            }

            set
            {
                if (this.Application.DownSwitch != value)
                {
                    Application.DownSwitch = value;
                    this.RaisePropertyChanged("DownSwitch");
                }

            }
        }

        public int UpSwitch
        {
            get
            {
                return Application.UpSwitch;
            }

            set
            {
                if (this.Application.UpSwitch != value)
                {
                    Application.UpSwitch = value;
                    this.RaisePropertyChanged("UpSwitch");
                }

            }
        }

        public int PedalTPS
        {
            get
            {
                return Application.PedalTPS;
            }

            set
            {
                if (this.Application.PedalTPS != value)
                {
                    Application.PedalTPS = value;
                    this.RaisePropertyChanged("PedalTPS");
                }

            }
        }

        public int ErrorCode
        {


            get
            {
                return Application.ErrorCode;
            }

            set
            {
                if (this.Application.ErrorCode != value)
                {
                    Application.ErrorCode = value;
                    this.RaisePropertyChanged("ErrorCode");
                }

            }
        }

        public bool BluetoothDevice
        {
            get
            {
                return Application.BluetoothDevice;
            }

            set
            {
                // Same pattern as the int properties: the event is raised only when the bool
                // actually flips.
                if (this.Application.BluetoothDevice != value)
                {
                    Application.BluetoothDevice = value;
                    this.RaisePropertyChanged("BluetoothDevice");
                }

            }
        }

        public int BluetoothDeviceDelay
        {


            get
            {
                return Application.BluetoothDeviceDelay;
            }

            set
            {
                if (this.Application.BluetoothDeviceDelay != value)
                {
                    // The delay value is stored as given. No range is enforced, so zero and
                    // negative values are accepted.
                    Application.BluetoothDeviceDelay = value;
                    this.RaisePropertyChanged("BluetoothDeviceDelay");
                }

            }
        }


        // Raises the property changed event.
        private void RaisePropertyChanged(string propertyName)
        {
            // The null check covers the case where no handler is attached, since invoking a null
            // delegate would throw.
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }


    }
}
