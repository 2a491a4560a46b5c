using System;

namespace CommonLoader
{
    /// <summary>
    /// Детектированные настройки приемника/приставки
    /// </summary>
    [Serializable]
    public class DetectedSettings
    {
        /// <summary>
        /// Тип модели.
        /// </summary>
        public Receiver.ProductTypesEnum ModelName { get; set; }

        /// <summary>
        /// Партномер приемника.
        /// </summary>
        public string PartNumber { get; set; }

        /// <summary>
        /// Серийный номер.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Номер версии прошивки.
        /// </summary>
        public string FirmwareVersion { get; set; }

        /// <summary>
        /// Версия прошивки BOOT-а.
        /// </summary>
        public string FirmwareBDVersion { get; set; }

        /// <summary>
        /// Дата забивки ключа
        /// </summary>
        public DateTime ExpirationDate { get; set; }

        /// <summary>
        /// Новая дата забивки ключа
        /// </summary>
        public DateTime NewExpirationDate { get; set; }

        /// <summary>
        /// Дата сборки прошивки.
        /// </summary>
        public DateTime FirmwareDate { get; set; }

        /// <summary>
        /// Дата сборки ПО BOOT-а.
        /// </summary>
        public DateTime FirmwareBDDate { get; set; }

        /// <summary>
        /// Версия загружаемого файла прошивки.
        /// </summary>
        public string UpgradeFileVersion { get; set; }

        /// <summary>
        /// Версия загружаемого файла прошивки BOOT-а.
        /// </summary>
        public string UpgradeFileBDVersion { get; set; }

        /// <summary>
        /// Дата сборки загружаемого файла прошивки.
        /// </summary>
        public DateTime UpgradeFileDate { get; set; }

        /// <summary>
        /// Скорость передачи данных порта SerialRS232.
        /// </summary>
        public string SerialRS232BaudRate { get; set; }
        /// <summary>
        /// Stored apart from SerialRS232BaudRate and not derived from it. Changing one does not
        /// update the other.
        /// </summary>
        public string SerialRS232BaudRateCode { get; set; }
        /// <summary>
        /// Режим работы COM-порта
        /// </summary>
        public string ComPortType { get; set; }

        /// <summary>
        /// Separate from PortName below, which is a char meant to hold 1 or 2. Nothing here keeps
        /// the two in step, so code that sets one must set the other.
        /// </summary>
        public string ComPortName { get; set; }

        /// <summary>
        /// Список установленных опций приемника.
        /// </summary>
        public string OptionsList { get; set; }

        /// <summary>
        /// Состояние геозон
        /// </summary>
        public string GeofenceList { get; set; }

        /// <summary>
        /// Reads 0 until assigned, so 0 cannot tell an unset value from a real one. The class is
        /// Serializable, so any property type added here must be serializable too.
        /// </summary>
        public int ModelIDSelected { get; set; }

        /// <summary>
        /// Имя порта  1 или 2.
        /// </summary>
        public char PortName { get; set; }

        /// <summary>
        /// Дата окончания действия уникальной прошивки
        /// </summary>
        public DateTime FixExpirationDate { get; set; }
    }
}
