/*
 * Edits the measurement range, offset, alarm levels and clock of a two-channel environmental
 * measurement station at one address, and sends them to it. The constructor puts the designer's
 * controls into two-element arrays, so the other methods reach a channel's boxes at index
 * channelNo - 1. Channel 1 uses the temperature-named group box and channel 2 the humidity-named
 * one, and each channel's combo box picks its category. On Load the form builds the combo items,
 * applies input intervals for each category, then fills the boxes from the model it was given. The
 * set button validates each checked channel, then sends settings or clears through EnvMcSetting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Configuração da estação de medição
    /// </summary>
    public partial class EnvMcSettingForm : Form
    {
        #region Campos/Constantes

        /// <summary>
        /// Número do canal de temperatura
        /// </summary>
        private const int _indexTemp = 0;

        /// <summary>
        /// Número do canal de umidade
        /// </summary>
        private const int _indexHumidity = 1;

        /// <summary>
        /// Valor mínimo do sensor de umidade
        /// </summary>
        private readonly double _humidityLowerLimit = 0;

        /// <summary>
        /// Temperatura máxima
        /// </summary>
        private readonly double _tempUpperLimit = 100;

        /// <summary>
        /// Temperatura mínima
        /// </summary>
        private readonly double _tempLowerLimit = -100;

        /// <summary>
        /// Umidade máxima
        /// </summary>
        private readonly double _humidityUpperLimit = 100;

        /// <summary>
        /// Deslocamento máximo
        /// </summary>
        private readonly double _upperOffset = 10;

        /// <summary>
        /// Deslocamento mínimo
        /// </summary>
        private readonly double _lowerOffset = -10;

        /// <summary>
        /// Caixa CheckBox para uso da configuração do canal
        /// </summary>
        private CheckBox[] _useConfigCheckBoxArr = new CheckBox[2];

        /// <summary>
        /// Caixa Combo box para seleção da categoria de medição
        /// </summary>
        private ComboBox[] _categoryComboBoxArr = new ComboBox[2];

        /// <summary>
        /// Caixa de texto para o upper range limit
        /// </summary>
        private C1.Win.C1Input.C1TextBox[] _uppermeasRangeLimitTextBoxArr = new C1.Win.C1Input.C1TextBox[2];

        /// <summary>
        /// Caixa de texto para o lower range limit
        /// </summary>
        private C1.Win.C1Input.C1TextBox[] _lowermeasRangeLimitTextBoxArr = new C1.Win.C1Input.C1TextBox[2];

        /// <summary>
        /// Caixa de texto para o offset
        /// </summary>
        private C1.Win.C1Input.C1TextBox[] _offsetTextBoxArr = new C1.Win.C1Input.C1TextBox[2];

        /// <summary>
        /// Caixa de texto para o upper detection value
        /// </summary>
        private C1.Win.C1Input.C1TextBox[] _upperAlarmDetectionTextBoxArr = new C1.Win.C1Input.C1TextBox[2];

        /// <summary>
        /// Caixa de texto para o upper cancellation value
        /// </summary>
        private C1.Win.C1Input.C1TextBox[] _upperAlarmCancellationTextBoxArr = new C1.Win.C1Input.C1TextBox[2];

        /// <summary>
        /// Caixa de texto para o lower detection value
        /// </summary>
        private C1.Win.C1Input.C1TextBox[] _lowerAlarmDetectionTextBoxArr = new C1.Win.C1Input.C1TextBox[2];

        /// <summary>
        /// Caixa de texto para o lower cancellation value
        /// </summary>
        private C1.Win.C1Input.C1TextBox[] _lowerAlarmCancellationTextBoxArr = new C1.Win.C1Input.C1TextBox[2];

        /// <summary>
        /// Objeto de configuração de estação ambiental 
        /// </summary>
        private EnvMcSetting _envMcSetting;

        /// <summary>
        /// Endereco da estação de medição
        /// </summary>
        private int _address;

        /// <summary>
        /// Obtém/Define as confgurações da estação ambiental
        /// </summary>
        private EnvMcSettingModel _mcSetting;

        /// <summary>
        /// Obtém/Define se foi enviada algum dado para a estação ambiental
        /// </summary>
        private bool _isSendSetting;

        #endregion

        #region Constructor

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="address">Endereco da estação de medição</param>
        /// <param name="mcSetting">Configurações da estação distante</param>
        public EnvMcSettingForm(int address, EnvMcSettingModel mcSetting)
        {
            // The designer controls must exist before the array assignments below read them, so
            // InitializeComponent has to run first.
            this.InitializeComponent();
            // This single EnvMcSetting instance does both jobs the form needs from the library: it
            // reads the temperature display type and it sends every setting or clear message.
            _envMcSetting = new EnvMcSetting(MainProcess.mtNetLibrary);
            _address = address;
            _mcSetting = mcSetting;

            // Each pair of lines fills slot 0 (channel 1) and slot 1 (channel 2) of one array, so
            // every later loop of the form works on both channels by index alone. Channel 1 always
            // uses the controls whose names start with temp or upperTemp, even when its category
            // is set to humidity.
            _useConfigCheckBoxArr[_indexTemp] = this.upperTempUseConfigcheckBox;
            _useConfigCheckBoxArr[_indexHumidity] = this.upperHumidityUseConfigCheckBox;
            _categoryComboBoxArr[_indexTemp] = this.upperTempCategoryComboBox;
            _categoryComboBoxArr[_indexHumidity] = this.upperHumidityCategoryComboBox;
            _uppermeasRangeLimitTextBoxArr[_indexTemp] = this.uppertempMeasRangeLimitTextBox;
            _uppermeasRangeLimitTextBoxArr[_indexHumidity] = this.upperhumidityLimitTextBox;
            _lowermeasRangeLimitTextBoxArr[_indexTemp] = this.lowertempMeasRangeLimitTextBox;
            _lowermeasRangeLimitTextBoxArr[_indexHumidity] = this.lowerhumidityLimitTextBox;
            _offsetTextBoxArr[_indexTemp] = this.tempOffsetTextBox;
            _offsetTextBoxArr[_indexHumidity] = this.humidityOffsetTextBox;
            _upperAlarmDetectionTextBoxArr[_indexTemp] = this.tempDetectionTextBox;
            _upperAlarmDetectionTextBoxArr[_indexHumidity] = this.humidityDetectionTextBox;
            _upperAlarmCancellationTextBoxArr[_indexTemp] = this.tempCancellationAlarmTextBox;
            _upperAlarmCancellationTextBoxArr[_indexHumidity] = this.humidityCancellationAlarmTextBox;
            _lowerAlarmDetectionTextBoxArr[_indexTemp] = this.lowertempDetectionTextBox;
            _lowerAlarmDetectionTextBoxArr[_indexHumidity] = this.lowerhumidityDetectionTextBox;
            _lowerAlarmCancellationTextBoxArr[_indexTemp] = this.lowerCancelltempness;
            _lowerAlarmCancellationTextBoxArr[_indexHumidity] = this.lowerCancelhumidityAlarmTextBox;

            // The custom format string set here replaces whatever the designer resources gave the
            // picker, so the date text follows MainteAppliCommon rather than the resource file.
            this.measuredTimeDateTimePicker.Format = DateTimePickerFormat.Custom;
            this.measuredTimeDateTimePicker.CustomFormat = MainteAppliCommon.ToDateTimeFormat();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Obtém se foi configurado a Estação ambiental
        /// </summary>
        /// <returns>true: Sucesso false: Falha</returns>
        public bool IsSendSetting()
        {
            // This stays false until a send succeeds in SetEnvMcSettingButton_Click. Nothing in
            // this class sets it back to false, so after one successful send it reports true for
            // the rest of the form's life, even if a later send fails.
            return _isSendSetting;
        }

        /// <summary>
        /// Inicializa os componentes do formulário
        /// </summary>
        private void FormInitialize()
        {
            // This loop runs over array indexes 0 and 1. That is channelNo - 1 in the methods that
            // loop over channel numbers 1 and 2.
            for (int i = 0; i < 2; i++)
            {

                _useConfigCheckBoxArr[i].Checked = false;
                // Assigning an empty string leaves the boxes blank. Later checks use ValueIsDbNull
                // or Text == "" to treat a blank box as not entered.
                _uppermeasRangeLimitTextBoxArr[i].Value = "";
                _lowermeasRangeLimitTextBoxArr[i].Value = "";
                _offsetTextBoxArr[i].Value = "";
                _upperAlarmDetectionTextBoxArr[i].Value = "";
                _upperAlarmCancellationTextBoxArr[i].Value = "";
                _lowerAlarmDetectionTextBoxArr[i].Value = "";
                _lowerAlarmCancellationTextBoxArr[i].Value = "";

                // Items are cleared first because this method runs twice during Load, once
                // directly and once from SetFormComponents. Without the clear, each call would add
                // another pair of items.
                _categoryComboBoxArr[i].Items.Clear();
                // The display type decides both the wording of item 0 and the unit string passed
                // in for item 1. The same type is also passed to CategoryValidate when it converts
                // the temperature limits.
                ValueDisplayTypeModel.TempDisplayType tempType = _envMcSetting.GetTempDisplayType();
                if (tempType == ValueDisplayTypeModel.TempDisplayType.Celsius)
                {
                    tempType = ValueDisplayTypeModel.TempDisplayType.Celsius;
                    _categoryComboBoxArr[i].Items.Add(string.Format(Resources.EnvMcSettingForm_CmbItemCelsius, EnvMcUtility.getMeasurementCategoryUnitStr(tempType, EnvMcMeasurementCategory.Temperature)));
                }
                else
                {
                    tempType = ValueDisplayTypeModel.TempDisplayType.Fahrenheit;
                    _categoryComboBoxArr[i].Items.Add(string.Format(Resources.EnvMcSettingForm_CmbItemFahrenheit, EnvMcUtility.getMeasurementCategoryUnitStr(tempType, EnvMcMeasurementCategory.Temperature)));
                }
                // This fixes the item order that the rest of the form relies on. Index 0 means
                // temperature and index 1 means humidity in SetFormComponents, SetChSetting and
                // the SelectedIndexChanged handler.
                _categoryComboBoxArr[i].Items.Add(string.Format(Resources.EnvMcSettingForm_CmbItemHumidity, EnvMcUtility.getMeasurementCategoryUnitStr(tempType, EnvMcMeasurementCategory.Humidity)));
                // Starting with no selection means that assigning 0 or 1 in SetFormComponents is a
                // real change. That change raises SelectedIndexChanged for the combo box.
                _categoryComboBoxArr[i].SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Define os componentes do formulário
        /// </summary>
        private void SetFormComponents()
        {
            // Resetting first keeps a channel that is not configured in the model blank and
            // unchecked. Otherwise it would keep values from an earlier fill.
            this.FormInitialize();

            // The model's ChSetting is indexed by channel number (1 and 2), while the control
            // arrays are indexed by channelNo - 1.
            for (int channelNo = 1; channelNo <= 2; channelNo++)
            {
                // A channel counts as in use only when the model reports its measurement range as
                // configured. Alarm levels alone do not check the box.
                if (_mcSetting.ChSetting[channelNo].IsMeasurementRangeConfigured())
                {
                    int index = channelNo - 1;
                    _useConfigCheckBoxArr[index].Checked = true;
                    if (_mcSetting.ChSetting[channelNo].Category == EnvMcMeasurementCategory.Temperature)
                    {
                        // Setting the index raises CategoryComboBox_SelectedIndexChanged. That
                        // handler nulls every box of this channel and reapplies the intervals, so
                        // the values must be written after this step and not before it.
                        _categoryComboBoxArr[index].SelectedIndex = 0;
                    }
                    else
                    {
                        _categoryComboBoxArr[index].SelectedIndex = 1;
                    }

                    // Each value is copied only when its matching flag is set. A field the station
                    // has not configured therefore stays blank instead of showing the model's
                    // default number.
                    ChSettingModel.MeasurementRangeModel measurementRange = _mcSetting.ChSetting[channelNo].MeasurementRange;
                    if (measurementRange.IsUpperLimitConfigured)
                    {
                        _uppermeasRangeLimitTextBoxArr[index].Value = measurementRange.UpperLimit;
                    }
                    if (measurementRange.IsLowerLimitConfigured)
                    {
                        _lowermeasRangeLimitTextBoxArr[index].Value = measurementRange.LowerLimit;
                    }
                    if (measurementRange.IsOffsetConfigured)
                    {
                        _offsetTextBoxArr[index].Value = measurementRange.Offset;
                    }

                    ChSettingModel.AlarmLevelModel alarmLevel = _mcSetting.ChSetting[channelNo].AlarmLevel;
                    if (alarmLevel.IsUpperDetectionConfigured)
                    {
                        _upperAlarmDetectionTextBoxArr[index].Value = alarmLevel.UpperDetection;
                    }
                    if (alarmLevel.IsUpperCancellationConfigured)
                    {
                        _upperAlarmCancellationTextBoxArr[index].Value = alarmLevel.UpperCancellation;
                    }
                    if (alarmLevel.IsLowerDetectionConfigured)
                    {
                        _lowerAlarmDetectionTextBoxArr[index].Value = alarmLevel.LowerDetection;
                    }
                    if (alarmLevel.IsLowerCancellationConfigured)
                    {
                        _lowerAlarmCancellationTextBoxArr[index].Value = alarmLevel.LowerCancellation;
                    }
                }
            }
            // If the model's date cannot be shown, for example because it falls outside the
            // picker's MinDate to MaxDate range, the picker shows the current time instead. Either
            // assignment raises ValueChanged, which checks changeTimeCheckBox, so Load unchecks it
            // again afterwards.
            try
            {
                measuredTimeDateTimePicker.Value = _mcSetting.Date;
            }
            catch
            {
                measuredTimeDateTimePicker.Value = DateTime.Now;
            }
        }

        /// <summary>
        /// Valida as configurações do usuário
        /// </summary>
        /// <returns>true: Sucesso false : Falha</returns>
        private bool ValidateConfig()
        {
            // verifica seleções do usuário
            for (int channelNo = 1; channelNo <= 2; channelNo++)
            {
                int index = channelNo - 1;
                // Unchecked channels skip every check, because SendConfig only sends clears for
                // them. The checks run in a fixed order and stop at the first failure, and each
                // failure shows its own message.
                if (_useConfigCheckBoxArr[index].Checked)
                {
                    // verifica seleções das categorias
                    if (_categoryComboBoxArr[index].SelectedIndex == -1)
                    {
                        MessageBox.Show(this, Resources.EnvMcSettingForm_CategoryNotSelected, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    //Valida a Faixa de medição
                    if (!IsMeasRangedefined(channelNo))
                    {
                        MessageBox.Show(this, Resources.EnvMcSettingForm_InvalidMeasRange, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    // verifica se alarmes estão dentro da faixa de medição
                    if (!IsAlarmValuesInMeasRange(channelNo))
                    {
                        MessageBox.Show(this, Resources.EnvMcSettingForm_AlarmLevelOutOfRange, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    // verifica se alarmes estão em ordem crescente
                    if (!IsAlarmValuesInIncreasingOrder(channelNo))
                    {
                        MessageBox.Show(this, Resources.EnvMcSettingForm_InvalidAlarmLevel, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Verifica se o valor superior é superior ao inferior
        /// </summary>
        /// <param name="channelNo">Número do canal a ser validado</param>
        /// <returns>true: Sucesso false : Falha</returns>
        private bool IsMeasRangedefined(int channelNo)
        {
            // verifica se o limit value inferior é maior que o superior ou igual
            int index = channelNo - 1;
            // An empty box counts as 0 here. For example, with the upper box blank and the lower
            // box at -10, the check compares 0 against -10 and passes. With both boxes blank it
            // compares 0 against 0 and fails.
            double tempUpper;
            if (_uppermeasRangeLimitTextBoxArr[index].ValueIsDbNull)
                tempUpper = 0d;
            else
                tempUpper = (double)_uppermeasRangeLimitTextBoxArr[index].Value;
            double tempLower;
            if (_lowermeasRangeLimitTextBoxArr[index].ValueIsDbNull)
                tempLower = 0d;
            else
                tempLower = (double)_lowermeasRangeLimitTextBoxArr[index].Value;

            // The comparison is strict, so equal limits are rejected. Upper 30 with lower 30
            // returns false.
            if (tempUpper <= tempLower)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Verifica se os valores de alarme estão dentro da faixa medida
        /// </summary>
        /// <param name="channelNo">Número do canal a ser validado</param>
        /// <returns>true: Sucesso false : Falha</returns>
        private bool IsAlarmValuesInMeasRange(int channelNo)
        {
            // Blank alarm boxes are skipped, so a channel with no alarm values always passes. Each
            // value that is present is tested against the same range limits that
            // IsMeasRangedefined read.
            int index = channelNo - 1;
            if (!_upperAlarmDetectionTextBoxArr[index].ValueIsDbNull)
                if (!IsAlarmValueInMeasRange((double)_upperAlarmDetectionTextBoxArr[index].Value, channelNo))
                {
                    return false;
                }

            if (!_upperAlarmCancellationTextBoxArr[index].ValueIsDbNull)
                if (!IsAlarmValueInMeasRange((double)_upperAlarmCancellationTextBoxArr[index].Value, channelNo))
                {
                    return false;
                }


            if (!_lowerAlarmCancellationTextBoxArr[index].ValueIsDbNull)
                if (!IsAlarmValueInMeasRange((double)_lowerAlarmCancellationTextBoxArr[index].Value, channelNo))
                {
                    return false;
                }

            if (!_lowerAlarmDetectionTextBoxArr[index].ValueIsDbNull)
                if (!IsAlarmValueInMeasRange((double)_lowerAlarmDetectionTextBoxArr[index].Value, channelNo))
                {
                    return false;
                }
            return true;
        }

        /// <summary>
        /// Verifica se os valores de alarme estão entre a faixa mínima e máxima
        /// </summary>
        /// <param name="alarmValue">Valor do Alarme</param>
        /// <param name="channelNo">Número do canal a ser validado</param>
        /// <returns>true: Sucesso false : Falha</returns>
        private bool IsAlarmValueInMeasRange(double alarmValue, int channelNo)
        {
            int index = channelNo - 1;
            // Both bounds are inclusive, so an alarm value equal to a range limit passes. An
            // empty range box counts as 0, as in IsMeasRangedefined.
            double rangeLower = _lowermeasRangeLimitTextBoxArr[index].ValueIsDbNull ? 0d : (double)_lowermeasRangeLimitTextBoxArr[index].Value;
            double rangeUpper = _uppermeasRangeLimitTextBoxArr[index].ValueIsDbNull ? 0d : (double)_uppermeasRangeLimitTextBoxArr[index].Value;
            // Worked example: with the range from -10 to 50, an alarm of 50 passes, while 50.1
            // fails because 50 < 50.1, and -10.5 fails on the lower bound.
            if (alarmValue < rangeLower || rangeUpper < alarmValue)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Verifica a ordem crescente dos valores inseridos
        /// </summary>
        /// <param name="channel">Número do canal a ser validado</param>
        /// <returns>true: Sucesso false : Falha</returns>
        private bool IsAlarmValuesInIncreasingOrder(int channel)
        {
            // determina os valores agrupados em uma lista
            List<double> alarmValues = new List<double>();
            // The list is built in a fixed order: upper detection, upper cancellation, lower
            // cancellation, lower detection. Blank boxes are left out, so the pairs compared below
            // are always neighbours among the values actually entered.
            int index = channel - 1;
            if (!_upperAlarmDetectionTextBoxArr[index].ValueIsDbNull)
                alarmValues.Add((double)_upperAlarmDetectionTextBoxArr[index].Value);

            if (!_upperAlarmCancellationTextBoxArr[index].ValueIsDbNull)
                alarmValues.Add((double)_upperAlarmCancellationTextBoxArr[index].Value);

            if (!_lowerAlarmCancellationTextBoxArr[index].ValueIsDbNull)
                alarmValues.Add((double)_lowerAlarmCancellationTextBoxArr[index].Value);

            if (!_lowerAlarmDetectionTextBoxArr[index].ValueIsDbNull)
                alarmValues.Add((double)_lowerAlarmDetectionTextBoxArr[index].Value);
            // valida se os valores dos alarmes são crescentes
            for (int i = 0; i < alarmValues.Count - 1; i++)
            {
                // A pair fails when the earlier value is less than or equal to the later one, so
                // the values kept must fall strictly from first to last. For example, 80, 75, 20
                // and 15 pass. 80, 80 fails, and so does 75, 80. A list of zero or one value never
                // enters the loop and passes.
                if (alarmValues[i] <= alarmValues[i + 1])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Envia as configurações para a estação ambiental
        /// </summary>
        /// <returns>true: Sucesso false : Falha</returns>
        private bool SendConfig()
        {
            // Channels are handled one after the other. Each channel sends three messages, and the
            // first call that returns false stops everything. Messages already sent for earlier
            // steps or channels are not undone here.
            for (int channelNo = 1; channelNo <= 2; channelNo++)
            {
                int index = channelNo - 1;
                if (_useConfigCheckBoxArr[index].Checked)
                {
                    // prepara os dados que serão enviados
                    ChSettingModel chSetting = this.SetChSetting(channelNo);
                    // Category and measurement range go first, then the upper alarm levels, then
                    // the lower alarm levels. All three take the same ChSettingModel, built once
                    // from the form.
                    if (!_envMcSetting.SendMeasurementRangeSetting(_address, channelNo, chSetting.Category, chSetting.MeasurementRange))
                    {
                        return false;
                    }

                    if (!_envMcSetting.SendUpperAlarmLevelSetting(_address, channelNo, chSetting))
                    {
                        return false;
                    }

                    if (!_envMcSetting.SendAlarmLowerLevelSetting(_address, channelNo, chSetting))
                    {
                        return false;
                    }
                }
                else
                {
                    // cancela as configurações
                    if (!_envMcSetting.SendMeasurementRangeClear(_address, channelNo))
                    {
                        return false;
                    }

                    if (!_envMcSetting.SendUpperAlarmLevelClear(_address, channelNo))
                    {
                        return false;
                    }

                    if (!_envMcSetting.SendLowerAlarmLevelClear(_address, channelNo))
                    {
                        return false;
                    }
                }
            }

            // validação de data deve ser feita em 2 etapas para determinar
            // se foi pedido para configurar a data
            if (changeTimeCheckBox.Checked)
            {
                // The time goes last and only when the box is checked. That box is set by the
                // picker's ValueChanged handler and cleared by Load, so it is checked only when
                // the picker changed after loading or the user ticked it.
                if (!_envMcSetting.SendTimeSetting(_address, measuredTimeDateTimePicker.Value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Prepara os dados medidos para serem enviados
        /// </summary>
        /// <param name="channelNo">Número do Canal</param>
        /// <returns>Equipamento configurado</returns>
        private ChSettingModel SetChSetting(int channelNo)
        {
            // This runs only for checked channels that passed ValidateConfig, so the combo box has
            // a selection and the range boxes hold numbers.
            ChSettingModel chSetting = new ChSettingModel();
            int index = channelNo - 1;
            // Any index other than 0 is treated as humidity. That matches the item order that
            // FormInitialize builds.
            if (_categoryComboBoxArr[index].SelectedIndex == 0)
            {
                chSetting.Category = EnvMcMeasurementCategory.Temperature;
            }
            else
            {
                chSetting.Category = EnvMcMeasurementCategory.Humidity;
            }
            // A field is marked configured only when its box shows text. Blank boxes leave the
            // matching flag in the new model at its default value and their value unset.
            if (_uppermeasRangeLimitTextBoxArr[index].Text != "")
            {
                chSetting.MeasurementRange.IsUpperLimitConfigured = true;
                chSetting.MeasurementRange.UpperLimit = (double)_uppermeasRangeLimitTextBoxArr[index].Value;
            }
            if (_lowermeasRangeLimitTextBoxArr[index].Text != "")
            {
                chSetting.MeasurementRange.IsLowerLimitConfigured = true;
                chSetting.MeasurementRange.LowerLimit = (double)_lowermeasRangeLimitTextBoxArr[index].Value;
            }
            if (_offsetTextBoxArr[index].Text != "")
            {
                chSetting.MeasurementRange.IsOffsetConfigured = true;
                chSetting.MeasurementRange.Offset = (double)_offsetTextBoxArr[index].Value;
            }

            if (_upperAlarmDetectionTextBoxArr[index].Text != "")
            {
                chSetting.AlarmLevel.IsUpperDetectionConfigured = true;
                chSetting.AlarmLevel.UpperDetection = (double)_upperAlarmDetectionTextBoxArr[index].Value;
            }
            if (_upperAlarmCancellationTextBoxArr[index].Text != "")
            {
                chSetting.AlarmLevel.IsUpperCancellationConfigured = true;
                chSetting.AlarmLevel.UpperCancellation = (double)_upperAlarmCancellationTextBoxArr[index].Value;
            }
            if (_lowerAlarmDetectionTextBoxArr[index].Text != "")
            {
                chSetting.AlarmLevel.IsLowerDetectionConfigured = true;
                chSetting.AlarmLevel.LowerDetection = (double)_lowerAlarmDetectionTextBoxArr[index].Value;
            }
            if (_lowerAlarmCancellationTextBoxArr[index].Text != "")
            {
                chSetting.AlarmLevel.IsLowerCancellationConfigured = true;
                chSetting.AlarmLevel.LowerCancellation = (double)_lowerAlarmCancellationTextBoxArr[index].Value;
            }
            return chSetting;
        }

        /// <summary>
        /// Define as validações das categorias
        /// </summary>
        /// <param name="channel">Número do canal a ser validado</param>
        /// <param name="category">Categoria</param>
        private void CategoryValidate(int channel, EnvMcMeasurementCategory category)
        {
            // Each box of the channel has its first PostValidation interval rewritten. The
            // designer loads one interval per box from resources and sets ErrorAction to
            // ResetValue, so this method depends on Intervals[0] existing.
            int index = channel - 1;
            double tempUpperlimit;
            double tempLowerlimit;
            double tempLowerOffset;
            double tempUpperOffset;
            switch (category)
            {
                case EnvMcMeasurementCategory.Temperature:
                    // converte a exibição e/ou valores de acordo com o tipo atual da medição de temperatura
                    ValueDisplayTypeModel.TempDisplayType currentTempType = _envMcSetting.GetTempDisplayType();
                    // The limits are stored as -100 to 100 in Celsius. They are passed through
                    // ConvertCelToFahUseDispType with the current display type, so the bounds
                    // match the unit that the combo item shows.
                    tempUpperlimit = EnvMcUtility.ConvertCelToFahUseDispType(currentTempType, _tempUpperLimit);
                    tempLowerlimit = EnvMcUtility.ConvertCelToFahUseDispType(currentTempType, _tempLowerLimit);
                    // The +10 limit converted here is applied as the offset's MaxValue below, and
                    // the converted -10 limit as its MinValue. Offsets use their own conversion
                    // method, separate from the one used for the range limits.
                    tempLowerOffset = EnvMcUtility.ConvertOffsetCelToFahUseDispType(currentTempType, _upperOffset);
                    tempUpperOffset = EnvMcUtility.ConvertOffsetCelToFahUseDispType(currentTempType, _lowerOffset);
                    // The range limit boxes and all four alarm boxes share the same converted
                    // bounds. Only the offset box has a different interval.
                    _uppermeasRangeLimitTextBoxArr[index].PostValidation.Intervals[0].MaxValue = tempUpperlimit;
                    _uppermeasRangeLimitTextBoxArr[index].PostValidation.Intervals[0].MinValue = tempLowerlimit;
                    _lowermeasRangeLimitTextBoxArr[index].PostValidation.Intervals[0].MaxValue = tempUpperlimit;
                    _lowermeasRangeLimitTextBoxArr[index].PostValidation.Intervals[0].MinValue = tempLowerlimit;
                    _offsetTextBoxArr[index].PostValidation.Intervals[0].MaxValue = tempLowerOffset;
                    _offsetTextBoxArr[index].PostValidation.Intervals[0].MinValue = tempUpperOffset;
                    _upperAlarmDetectionTextBoxArr[index].PostValidation.Intervals[0].MaxValue = tempUpperlimit;
                    _upperAlarmDetectionTextBoxArr[index].PostValidation.Intervals[0].MinValue = tempLowerlimit;
                    _upperAlarmCancellationTextBoxArr[index].PostValidation.Intervals[0].MaxValue = tempUpperlimit;
                    _upperAlarmCancellationTextBoxArr[index].PostValidation.Intervals[0].MinValue = tempLowerlimit;
                    _lowerAlarmDetectionTextBoxArr[index].PostValidation.Intervals[0].MaxValue = tempUpperlimit;
                    _lowerAlarmDetectionTextBoxArr[index].PostValidation.Intervals[0].MinValue = tempLowerlimit;
                    _lowerAlarmCancellationTextBoxArr[index].PostValidation.Intervals[0].MaxValue = tempUpperlimit;
                    _lowerAlarmCancellationTextBoxArr[index].PostValidation.Intervals[0].MinValue = tempLowerlimit;
                    break;

                case EnvMcMeasurementCategory.Humidity:

                    // Humidity needs no unit conversion. Its range and alarm boxes are bound to 0
                    // through 100, and its offset to -10 through 10, the same numbers as the
                    // Celsius offset.
                    double humidityUpperlimit = this._humidityUpperLimit;
                    double humidityLowerlimit = this._humidityLowerLimit;
                    double humidityUpperOffset = this._upperOffset;
                    double humidityLowerOffset = this._lowerOffset;

                    _uppermeasRangeLimitTextBoxArr[index].PostValidation.Intervals[0].MaxValue = humidityUpperlimit;
                    _uppermeasRangeLimitTextBoxArr[index].PostValidation.Intervals[0].MinValue = humidityLowerlimit;
                    _lowermeasRangeLimitTextBoxArr[index].PostValidation.Intervals[0].MaxValue = humidityUpperlimit;
                    _lowermeasRangeLimitTextBoxArr[index].PostValidation.Intervals[0].MinValue = humidityLowerlimit;
                    _offsetTextBoxArr[index].PostValidation.Intervals[0].MaxValue = humidityUpperOffset;
                    _offsetTextBoxArr[index].PostValidation.Intervals[0].MinValue = humidityLowerOffset;
                    _upperAlarmDetectionTextBoxArr[index].PostValidation.Intervals[0].MaxValue = humidityUpperlimit;
                    _upperAlarmDetectionTextBoxArr[index].PostValidation.Intervals[0].MinValue = humidityLowerlimit;
                    _upperAlarmCancellationTextBoxArr[index].PostValidation.Intervals[0].MaxValue = humidityUpperlimit;
                    _upperAlarmCancellationTextBoxArr[index].PostValidation.Intervals[0].MinValue = humidityLowerlimit;
                    _lowerAlarmDetectionTextBoxArr[index].PostValidation.Intervals[0].MaxValue = humidityUpperlimit;
                    _lowerAlarmDetectionTextBoxArr[index].PostValidation.Intervals[0].MinValue = humidityLowerlimit;
                    _lowerAlarmCancellationTextBoxArr[index].PostValidation.Intervals[0].MaxValue = humidityUpperlimit;
                    _lowerAlarmCancellationTextBoxArr[index].PostValidation.Intervals[0].MinValue = humidityLowerlimit;
                    break;
            }
        }

        #endregion

        #region EventHandled

        /// <summary>
        /// Evento Load do formulário.
        /// </summary>
        /// <param name="sender">Objeto do evento</param>
        /// <param name="e">Parametros do evento</param>
        private void EnvMcSettingForm_Load(object sender, EventArgs e)
        {
            // The font reset runs before any control is filled, so the values below are set after
            // that reset.
            DpiSetting.ResetFontSize(this);
            this.FormInitialize();
            // Intervals are applied from the model's stored category for both channels, even
            // channels not in use, so every box has category bounds before values are written into
            // it. Channels that SetFormComponents marks as configured get the same call again
            // through the combo handler.
            for (int channelNo = 1; channelNo <= 2; channelNo++)
            {
                this.CategoryValidate(channelNo, _mcSetting.ChSetting[channelNo].Category);
            }
            // FormInitialize runs again inside this call. It clears the items and selection just
            // added, then refills the form from _mcSetting.
            this.SetFormComponents();

            // The fill above changed the picker's value, which checked this box through
            // MeasuredTime_ValueChanged. Clearing it here means the station's time is sent only
            // after a later change.
            this.changeTimeCheckBox.Checked = false;
        }

        /// <summary>
        /// Evento Click do botão gravar
        /// </summary>
        /// <param name="sender">Objeto do evento</param>
        /// <param name="e">Parametros do evento</param>
        private void SetEnvMcSettingButton_Click(object sender, EventArgs e)
        {
            // envia os dados
            if (MessageBox.Show(this, Resources.Message_AskSendSetting, Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // If validation fails, it has already shown its message, so nothing more is shown here
            // and nothing is sent.
            if (this.ValidateConfig())
            {
                if (this.SendConfig())
                {
                    // Only a send in which every step succeeded sets the flag. A partial failure
                    // shows the warning and leaves the flag unchanged.
                    _isSendSetting = true;
                    MessageBox.Show(this, Resources.Message_SendSettingSuccess, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this, Resources.Message_SendSettingFailed, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Evento Click do botão fechar
        /// </summary>
        /// <param name="sender">Objeto do evento</param>
        /// <param name="e">Parametros do evento</param>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Evento SelectedIndexChanged do combo box
        /// </summary>
        /// <param name="sender">Objeto do evento</param>
        /// <param name="e">Parametros do evento</param>
        private void CategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // One handler serves both category combo boxes, so it first finds out which one raised
            // the event.
            ComboBox currentComboBox = sender as ComboBox;
            if (currentComboBox == null)
            {
                return;
            }
            int currentChannel;
            // The channel is chosen by comparing control names. Any sender other than the
            // temperature-named combo box is treated as channel 2.
            if (currentComboBox.Name == upperTempCategoryComboBox.Name)
            {
                currentChannel = 1;
            }
            else
            {
                currentChannel = 2;
            }
            int index = currentChannel - 1;
            // All seven boxes of the channel are emptied, so values entered under the previous
            // category cannot slip through with the new category's bounds. SetFormComponents
            // relies on this step finishing before it writes the model's values.
            _uppermeasRangeLimitTextBoxArr[index].Value = null;
            _lowermeasRangeLimitTextBoxArr[index].Value = null;
            _offsetTextBoxArr[index].Value = null;
            _upperAlarmDetectionTextBoxArr[index].Value = null;
            _upperAlarmCancellationTextBoxArr[index].Value = null;
            _lowerAlarmDetectionTextBoxArr[index].Value = null;
            _lowerAlarmCancellationTextBoxArr[index].Value = null;

            EnvMcMeasurementCategory categoryType;
            // Index -1, as after FormInitialize, falls into the else branch, so a cleared
            // selection applies the humidity bounds.
            if (currentComboBox.SelectedIndex == 0)
            {
                categoryType = EnvMcMeasurementCategory.Temperature;
            }
            else
            {
                categoryType = EnvMcMeasurementCategory.Humidity;
            }
            // The bounds are applied after the boxes are emptied, so the new intervals hold for
            // whatever is typed next.
            CategoryValidate(currentChannel, categoryType);
        }

        /// <summary>
        /// Evento ValueChanged do componente date time picker
        /// </summary>
        /// <param name="sender">Objeto do evento</param>
        /// <param name="e">Parametros do evento</param>
        private void MeasuredTime_ValueChanged(object sender, EventArgs e)
        {
            // Every change checks the box, whether it comes from the user or from code. That
            // includes the assignments in SetFormComponents, which is why Load unchecks the box
            // afterwards.
            this.changeTimeCheckBox.Checked = true;
        }

        #endregion
    }
}
