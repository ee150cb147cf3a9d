/*
 * Holds one radio operation mode and moves it between memory and the reader through an
 * rfid.Linkage transport: load reads the mode into the field, and store writes the field back.
 * Equality and hashing use only that value.
 */
using System;
using System.Linq;

namespace RFID.RFIDInterface
{
    public class Source_RadioOperationMode
    {
        protected rfid.Constants.RadioOperationMode radioOperationMode;

        /// <summary>
        /// Starts at UNKNOWN until load or the setter supplies a real mode.
        /// </summary>
        public Source_RadioOperationMode()
            : this(rfid.Constants.RadioOperationMode.UNKNOWN)
        {

        }

        public Source_RadioOperationMode(rfid.Constants.RadioOperationMode radioOperationMode)
        {
            this.radioOperationMode = radioOperationMode;
        }

        public Source_RadioOperationMode(Source_RadioOperationMode source)
        {
            Copy(source);
        }

        /// <summary>
        /// Copies only the mode value; a null argument throws NullReferenceException.
        /// </summary>
        public void Copy(Source_RadioOperationMode from)
        {
            this.radioOperationMode = from.radioOperationMode;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            Source_RadioOperationMode castObj = obj as Source_RadioOperationMode;
            if (castObj == null)
            {
                return false;
            }

            return this.Equals(castObj);
        }

        public bool Equals(Source_RadioOperationMode rhs)
        {
            if (rhs == null)
            {
                return false;
            }

            return this.radioOperationMode == rhs.radioOperationMode;
        }

        public override int GetHashCode()
        {
            return radioOperationMode.GetHashCode();
        }

        public rfid.Constants.Result load(rfid.Linkage transport, uint readerHandle)
        {
            // The field is passed by ref, so the transport writes the mode it reads straight into
            // this object; the result code is returned unchecked for the caller to inspect.
            rfid.Constants.Result result = transport.API_ConfigGetOperationMode(ref radioOperationMode);
            return result;
        }

        public rfid.Constants.Result store(rfid.Linkage transport, uint readerHandle)
        {
            // Sends whatever the field holds now, such as a value assigned through the property.
            rfid.Constants.Result result = transport.API_ConfigSetOperationMode(radioOperationMode);
            return result;
        }

        public rfid.Constants.RadioOperationMode RadioOperationMode
        {
            get { return this.radioOperationMode; }
            set { this.radioOperationMode = value; }
        }
    }
}
