/*
 * Holds one set of live readings and settings as plain public fields. Each field has a matching
 * property that reads or writes it with no checks and no change notification. ApplicationViewModel
 * wraps an instance and adds the notification.
 */
namespace DeviceManager.WPF.View
{
    public class Application
    {
        /// <summary>
        /// These fields are public, so code can change them directly and skip the properties. The
        /// properties add no behaviour of their own either way.
        /// </summary>
        public string _language;
        public int _rpm;
        
        public int _speed;
        public int _map;
        public int _throttleTPS;
        public int _lambda;
        public int _waterTemperature;
        public int _airTemperature;
        public int _pot;
        /// <summary>
        /// Battery is the only reading stored as a double, so fractional values are kept. Every
        /// other reading is an int.
        /// </summary>
        public double _battery;
        public int _altitude;
        public int _fuelPressure;
        public int _downSwitch;
        public int _upSwitch;
        public int _pedalTPS;
        public int _errorCode;
        public int _bluetoothDeviceDelay;

        /// <summary>
        /// With no initializer, this flag starts as false and the delay above starts as 0.
        /// </summary>
        public bool _bluetoothDevice;

        /// <summary>
        /// Each property forwards straight to its field, so the property and the field always hold
        /// the same value.
        /// </summary>
        public string Language { get => _language; set => _language = value; }
        public int RPM { get => _rpm; set => _rpm = value; }
        public int Speed { get => _speed; set => _speed = value; }
        public int Map { get => _map; set => _map = value; }
        public int ThrottleTPS { get => _throttleTPS; set => _throttleTPS = value; }
        public int Lambda { get => _lambda; set => _lambda = value; }
        public int WaterTemperature { get => _waterTemperature; set => _waterTemperature = value; }
        public int AirTemperature { get => _airTemperature; set => _airTemperature = value; }
        public int POT { get => _pot; set => _pot = value; }
        public double Battery { get => _battery; set => _battery = value; }
        public int Altitude { get => _altitude; set => _altitude = value; }
        public int FuelPressure { get => _fuelPressure; set => _fuelPressure = value; }
        public int DownSwitch { get => _downSwitch; set => _downSwitch = value; }
        public int UpSwitch { get => _upSwitch; set => _upSwitch = value; }
        public int PedalTPS { get => _pedalTPS; set => _pedalTPS = value; }
        public int ErrorCode { get => _errorCode; set => _errorCode = value; }
        public int BluetoothDeviceDelay { get => _bluetoothDeviceDelay; set => _bluetoothDeviceDelay = value; }
        public bool BluetoothDevice { get => _bluetoothDevice; set => _bluetoothDevice = value; }
    }
}
