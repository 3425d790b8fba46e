/*
 * Cuts text into runs of letters and runs of non-letters, then cuts letter runs further at
 * camel-case boundaries. Each run is tagged as Word or NotAWord and gets inclusive offsets. For
 * example, "foo_bar" gives "foo" 0..2, "_" 3..3 and "bar" 4..6. An apostrophe with a letter on
 * both sides stays inside the word.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace ReSpeller.SpellEngine
{
  public static class TextSplitter
  {
    public static List<TextPart> Split([NotNull] string text)
    {
        var res = new List<TextPart>();
        // Empty text yields no parts; a null text is ruled out only by the NotNull annotation.
        if(text.Length == 0)
        {
          return res;
        }
        if(text.Length <= 1)
        {
          res.Add(new TextPart(text, char.IsLetter(text[0]) ? TextPartType.Word : TextPartType.NotAWord, 0, 0));
          return res;
        }

        var startSubstrPos = 0;
        for (var i = 1; i < text.Length; i++)
        {
          var prevChar = text[i - 1];
          var curChar = text[i];

          // In "don't" the index skips past the apostrophe and the letter after it, so no boundary
          // is tested there and the word stays whole.
          if (i < text.Length - 1 && char.IsLetter(text[i - 1]) && curChar == '\'' && char.IsLetter(text[i + 1]))
          {
            i++;
            continue;
          }

          // Split to words and not-words sequences 
          if (!char.IsLetter(prevChar) && char.IsLetter(curChar) || char.IsLetter(prevChar) && !char.IsLetter(curChar))
          {
            var actStr = text.Substring(startSubstrPos, i - startSubstrPos);
            res.Add(new TextPart(actStr, char.IsLetter(prevChar) ? TextPartType.Word : TextPartType.NotAWord, startSubstrPos, i - 1));
            startSubstrPos = i;
            continue;
          }

          // In a run of capitals followed by a lowercase letter, the last capital starts the new
          // part: "getHTMLParser" yields "get", "HTML" and "Parser". The guard stops an empty part
          // when the capital is already the first letter of the current part.
          if (char.IsUpper(prevChar) && char.IsLower(curChar))
          {
            if (i - 1 - startSubstrPos > 0)
            {
              var actStrPart1 = text.Substring(startSubstrPos, i - 1 - startSubstrPos);
              res.Add(new TextPart(actStrPart1, TextPartType.Word, startSubstrPos, i - 2));
            }
            startSubstrPos = i - 1; // new camel-case part
            continue;
          }

          if (char.IsLower(prevChar) && char.IsUpper(curChar))
          {
            var actStr = text.Substring(startSubstrPos, i - startSubstrPos);
            res.Add(new TextPart(actStr, TextPartType.Word, startSubstrPos, i - 1));
            startSubstrPos = i;
            continue;
          }
          
        }
        var lastStr = text.Substring(startSubstrPos, text.Length - startSubstrPos);
        // The type of the final part is set by the last character of the text.
        res.Add(new TextPart(lastStr, char.IsLetter(text[text.Length - 1]) ? TextPartType.Word : TextPartType.NotAWord, startSubstrPos, text.Length - 1));

        return res;
    }
  }
}
