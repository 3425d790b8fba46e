/*
 * Holds one piece of split text, its kind, and its inclusive start and end offsets in the source
 * string. Start and End are fixed, while Text and Type can be reassigned. Equality compares all
 * four values. The hash code mixes them by multiplying by 397 and XOR-ing, inside unchecked so
 * that overflow wraps instead of throwing.
 */
namespace ReSpeller.SpellEngine
{
  public class TextPart
  {
    /// <summary>
    /// This is the index of the last character, not one past it: TextSplitter stores a
    /// one-character part as 0..0.
    /// </summary>
    private readonly int myEnd;
    private readonly int myStart;
    private string myText;
    private TextPartType myType;

    public TextPart(string text, TextPartType type, int start, int end)
    {
      myText = text;
      myType = type;
      myStart = start;
      myEnd = end;
    }

    public int End
    {
      get { return myEnd; }
    }

    public int Start
    {
      get { return myStart; }
    }

    public string Text
    {
      get { return myText; }
      set { myText = value; }
    }

    public TextPartType Type
    {
      get { return myType; }
      set { myType = value; }
    }

    /// <summary>
    /// Two parts are equal only when their text, type and both offsets all match.
    /// </summary>
    public bool Equals(TextPart other)
    {
      if (ReferenceEquals(null, other))
      {
        return false;
      }
      if (ReferenceEquals(this, other))
      {
        return true;
      }
      return Equals(other.myText, myText) && Equals(other.myType, myType) && other.myStart == myStart && other.myEnd == myEnd;
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj))
      {
        return false;
      }
      if (ReferenceEquals(this, obj))
      {
        return true;
      }
      if (obj.GetType() != typeof(TextPart))
      {
        return false;
      }
      return Equals((TextPart)obj);
    }

    /// <summary>
    /// Text and Type feed the hash code, so a part should not have them reassigned while it is a
    /// key in a hashed collection.
    /// </summary>
    public override int GetHashCode()
    {
      unchecked
      {
        var result = myText != null ? myText.GetHashCode() : 0;
        result = (result * 397) ^ myType.GetHashCode();
        result = (result * 397) ^ myStart;
        result = (result * 397) ^ myEnd;
        return result;
      }
    }
  }
}
