/*
 * Named key paired with an integer value.
 */
namespace ClickToCall.Forms.Model
{
    public class HotKey
    {
        public string Name { get; set; }
        public int Value { get; set; }
    }
}
