/*
 * Holds one dialog entry read field by field from a quest file. InsertData routes each field name
 * to the tag, sound file or volume, and marks the line valid once a tag or sound file arrives.
 * ToString then shows the tag, falling back to the sound file.
 */
using System;


namespace QuestEditor
{
    /* ---------------------------------------------- */
    /* -- Managed Dialog Line 
     * -- 
     * -- A dialog triple must be written in the 
     * -- quest file this way:
     *
     *      TextTag XT1Q1_ANSWER_1
	 *      SoundFile X1R2A_ACKNOWLEDGE_1_09
	 *      SoundVolume 20
     *
     * -- A dialog line may also just have the TextTag
     ---------------------------------------------- */
    public class ManagedDialogLine {
        private string textTag;
        private string soundFile;
        private float soundVolume;
        private string internalStringRef;
        /// <summary>
        /// Starts false and turns true only when a TextTag or SoundFile field is inserted; a volume
        /// alone leaves it false.
        /// </summary>
        private bool isValid;

        public ManagedDialogLine() {
            isValid = false;
        }
        public string TextTag {
            get {
                return textTag;
            }
            set {
                textTag = value;
            }
        }
        public string SoundFile {
            get {
                return soundFile;
            }
            set {
                soundFile = value;
            }
        }
        public float SoundVolume {
            get {
                return soundVolume;
            }
            set {
                soundVolume = value;
            }
        }
        public string InternalRef {
            get {
                return internalStringRef;
            }
            set {
                internalStringRef = value;
            }        
        }
        public bool IsValid {
            get {
                return isValid;
            }
            set {
                isValid = value;
            }
        }

        /// <summary>
        /// Returns a non-empty tag first, then a non-empty sound file, else an empty string; a null
        /// tag with sound file "A" gives "A".
        /// </summary>
        public override string ToString() {
            if ((textTag != null) && (textTag.Length > 0)) {
                return textTag;
            }
            else if ((soundFile != null) && (soundFile.Length > 0)) {
                return soundFile;
            }
            return "";
        }
        
        /// <summary>
        /// Matching is by substring, so any field name containing "TextTag" counts, and names
        /// matching none of the three are ignored. The checks run in order, so a name containing
        /// both TextTag and SoundFile sets only the tag.
        /// </summary>
        public void InsertData(string fieldName, string value) {
            if (fieldName.IndexOf("TextTag") != -1) {
                textTag = value; 
                IsValid = true;
            }
            else if (fieldName.IndexOf("SoundFile") != -1) {
                soundFile = value;
                IsValid = true;
            }
            else if (fieldName.IndexOf("SoundVolume") != -1) {                
                // Convert.ToSingle parses with the current culture and throws FormatException on
                // non-numeric text; a null value gives 0.
                soundVolume = Convert.ToSingle(value);
            }
        }
    } /* EOF ManagedDialogLine */
}
