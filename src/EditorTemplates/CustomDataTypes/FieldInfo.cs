/*
 * Describes one editor column: its field name, header, value type and flags, and optionally a unit
 * item whose user unit abbreviation becomes the unit text shown beside the column. Each
 * constructor sets a fixed mix of flags. The header-only form gives a string field with a dynamic
 * drop-down, the field-and-type form gives an exclusive field with no header, and the other two
 * set domain, read-only or unit details. Only the unit-item constructor calls the unit library,
 * and it throws when a lookup fails.
 */
using System;
using LANNOLOR.Flooding.GUI.Properties;
using eum = LANNOLOR.Generic.MikeZero;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes
{
    public class FieldInfo
    {
        private eum.eumItem _eumItem;
        private string _userUnitDescription;
        private Int32 _userUnitKey;
        private Int32 _sIunitKey;
        private String _eumTypeDesc;

        public string Field { get { return _field; } }

        public string Header { get { return _header; } }

        public Type DataType { get { return _dataType; } }

        public bool IsExclusiveField { get { return _isExclusiveField; } }

        public bool IsDomain { get { return _isDomain; } }

        public bool IsDynamicDropDown { get { return _isDynamicDropDown; } }

        public bool IsReadOnly { get { return _isReadOnly; } }

        public eum.eumItem EumItem { get { return _eumItem; } }

        /// <summary>
        /// Wraps the abbreviation in brackets, so "m" becomes "[m]"; an empty or missing
        /// abbreviation gives an empty string.
        /// </summary>
        public string UserUnitDescription
        {
            get
            {
                if(string.IsNullOrEmpty(_userUnitDescription))
                    return string.Empty;

                return string.Format("[{0}]", _userUnitDescription);
            }
        }

        private string _field;
        private string _header;
        private Type _dataType;

        private bool _isExclusiveField;
        private bool _isDomain;
        private bool _isDynamicDropDown;
        private bool _isReadOnly;

        /// <summary>
        /// Used for string fields that offer a dynamic drop-down list.
        /// </summary>
        public FieldInfo(string field, string header)
        {
            _field = field;
            _header = header;
            _dataType = typeof(string);
            _isExclusiveField = false;
            _isDomain = false;
            _isDynamicDropDown = true;
            _isReadOnly = false;
            _eumItem = eum.eumItem.eumIItemUndefined;
        }

        /// <summary>
        /// The only form that marks the field exclusive; its header is empty.
        /// </summary>
        public FieldInfo(string field, Type dataType)
        {
            _field = field;
            _header = string.Empty;
            _dataType = dataType;
            _isExclusiveField = true;
            _isDomain = false;
            _isDynamicDropDown = false;
            _isReadOnly = false;
            _eumItem = eum.eumItem.eumIItemUndefined;
        }

        public FieldInfo(string field, string header, Type dataType, bool isDomain = false, bool isReadOnly = false)
        {
            _field = field;
            _header = header;
            _dataType = dataType;
            _isExclusiveField = false;
            _isDomain = isDomain;
            _isDynamicDropDown = false;
            _isReadOnly = isReadOnly;
            _eumItem = eum.eumItem.eumIItemUndefined;
        }

        /// <summary>
        /// Looks up units only when an item is given; with the undefined item this behaves like the
        /// plain typed constructor.
        /// </summary>
        public FieldInfo(string field, string header, Type dataType, eum.eumItem eumItem, bool isReadOnly = false)
        {
            _field = field;
            _header = header;
            _dataType = dataType;
            _isExclusiveField = false;
            _isDomain = false;
            _isDynamicDropDown = false;
            _isReadOnly = isReadOnly;
            _eumItem = eumItem;

            if(_eumItem != eum.eumItem.eumIItemUndefined)
            {
                eum.EUMWrapper.eumGetItemUserUnit((int)_eumItem, out _userUnitKey);
                bool result = eum.EUMWrapper.eumGetUnitAbbreviation(_userUnitKey, out _userUnitDescription);
                if (!result)
                {
                    // Each failed lookup throws with its own resource message, so no FieldInfo is
                    // created with partial unit data.
                    throw new Exception(Resources.eumGetUnitAbbreviation_failed);
                }
                string itemUnitAbbreviation;
                result = eum.EUMWrapper.eumGetItemUnitSeq((int)_eumItem, 1, out _sIunitKey, out itemUnitAbbreviation);
                if (!result)
                {
                    throw new Exception(Resources.eumGetItemUnitSeq_failed);
                }
                result = eum.EUMWrapper.eumGetItemTypeKey((int)_eumItem, out _eumTypeDesc);
                if (!result)
                {
                    throw new Exception(Resources.eumGetItemTypeKey_failed);
                }
            }
        }
    }
}
