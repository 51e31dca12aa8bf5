namespace istat
{
    public class DictionaryRecord
    {
    }
}
