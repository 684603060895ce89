/*
 * Carries one named right as an id, a name, an int value and a description, each exposed as a
 * read/write property over its own field.
 */
namespace Galratix.Model
{
    public class ModeRightInfo
    {
        /// <summary>
        /// The strings here start empty rather than null, so a fresh instance can be read without
        /// null checks; the ints start at 0.
        /// </summary>
        private int modelRight_Id = 0;
        public int ModelRight_Id
        {
            get { return modelRight_Id; }
            set { modelRight_Id = value; }
        }
        private string modelRight_Name = "";

        public string ModelRight_Name
        {
            get { return modelRight_Name; }
            set { modelRight_Name = value; }
        }
        private int modelRight_Value = 0;

        public int ModelRight_Value
        {
            get { return modelRight_Value; }
            set { modelRight_Value = value; }
        }
        private string modelRight_Description = "";

        public string ModelRight_Description
        {
            get { return modelRight_Description; }
            set { modelRight_Description = value; }
        }
    }
}
