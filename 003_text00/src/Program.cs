/*
 * A console program that runs a sequence of .NET string, char, conversion, comparison, search,
 * edit, split and regular-expression calls on literal data, one after another in Main. Most
 * results are only assigned to locals and are overwritten by the next call, so later steps depend
 * only on the values the earlier lines leave in shared variables such as name1, S3, i and SS. The
 * only output comes from the two regex matches at the end, which print "123" and "alternate-1".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace text_00
{
    class Program
    {
        static void Main(string[] args)
        {
            Char SS;
            char[] CCArray;
            string S1;
            // ініціалізація значеннями
            SS = 'S';
            SS = '\u0404';
            // The array has ten slots but only five are set, so the other five stay '\0' and the
            // string built from CCArray has length 10, with five trailing null characters.
            CCArray = new char[10];
            CCArray[0] = 'H';
            CCArray[1] = 'e';
            CCArray[2] = 'l';
            CCArray[3] = 'l';
            CCArray[4] = 'o';
            char[] ByCharSource = 
                { 'H', 'e', 'l', 'l', 'o' };
            // конструктори 
            string SSS1 = new string (CCArray);
            // Repeats one char a given number of times, giving "AAAAAAAAAA".
            string SSS2 = new string('A', 10);
            string SSS3 = new string(SS, 10);
            string SSS4 = new string(ByCharSource);
            // Takes three chars starting at index 2, so the result is "llo"; SSS6 does the same on
            // an inline array.
            string SSS5 = new string(ByCharSource, 2, 3);
            string SSS6 = 
             new string(new char []{'H', 'e', 'l', 'l', 'o'},2,3);
            // ініціалізація у загальному випадку
            string name1 = "Нello ";
            String ssSSs = "hello ";
            String s2 = "hij";
            String sUUU = "world";
            // Only the reference is copied; reassigning sUUU next binds it to a new string, and
            // sXXX still holds "world".
            String sXXX = sUUU;
            sUUU = "****";
            // ініціалізація ДЯКИЙ рядок
            String Text = "Приклад довгого текстового рядка для подальших ілюстрацій обробки";
            //__________________________________________
            // : перетворення з рядків у інші типи по
            // паттерну Parse
            int i = int.Parse("321");

            // ___________________________
            // для елементарних типів - перетворення по
            // класу System.Convert:
            i = System.Convert.ToInt32("123");
            // з рядка у рядок:
            string stro = string.Format(" a={0}    b={1}", 123, 321);
            int ai = 123;
            double bb = 1.25E-10;
            // G prints 123 as "123" and E5 prints 1.25E-10 in exponent form with five decimals,
            // e.g. "1.25000E-010".
            stro = String.Format("A(integer)={0:G}, B(real)= {1:E5}", ai, bb);

            //___________________________________________
            //     з  символу:
            i = System.Convert.ToInt32(SS);
            // A char converts to its code point: 'l' gives 108, which i keeps until the
            // concatenations below.
            i = Convert.ToInt32(ByCharSource[2]);
            // з  цифри  у символьний вираз:
            SSS4 = i.ToString();
            //______________________________________
            //  :  робота з рядками символів
            //
            char[] CharArray = Text.ToCharArray();
            // Gives 10, the array size, not the five filled chars.
            int j = CCArray.Length;
            string s1_55 = new String(ByCharSource);
            // виділити символ у позиції 3
            SS = CCArray[3]; // відповідь: 'l'
            // Обходження символів рядка по індексах
            for (int i1 = 0; i1 < Text.Length; i1++)
                SS = Text[i1];
            string New_Title = "123";
            int ii = int.Parse(New_Title);
            int ii1 = Convert.ToInt32(New_Title);
            //______________________________
            // Простий об'єднання

            name1 = "Нello ";
            sUUU = " world";
            String S4 = name1 + sUUU;
            S4 = name1 +" new" + sUUU ;
            String s5_33;
            char s6; int lj;  string slj1, slj2; bool B;
            string S3;
            int i11;
            string[] str_array;
            string str;
            string[] str_array1;
            char s;  char s4, s3;
            bool Bj;
            string PPS;  int j11;
            bool f1, f2;
            Regex regex;
            Match match;
            //-----------------------------------
            // приклад різних об'єднань
            s5_33 = name1 + " new" + sUUU + " plus and...";

            //____________________________________
            //  Метод Concat
            //   на масив аргументів:
            String[] strarray={ name1 , " new", sUUU , " plus",
            " and...", " some", " times", " more" };

            S4 = String.Concat(strarray);
            //     на два аргументи:
            name1 += sUUU;
            //  ' Нello  world'
            name1 = "good morning";
            // name1=name1 + '!'
            name1 += '!';
            // name1=name1 + 'a=123' + ',   ' + 'b= '+itoa(i)
            name1 = "a=" + 123 + ",    b= " + i;
            // Evaluated left to right, string plus int converts the number, so with i = 108 this
            // gives "A=123,    B= 108".
            name1 = "A=" + 123 + ",    B= " + i;

            //__________________________________________
            // Методи перетворення регістрів літер  в рядку
            // Перетворення рядка у нижній регістр

            s6 = 'a';
            name1 = "ПерЕвіРКа переТВоРення ВелиКИХ і мАЛенькиХ лІТер рЯДка";
            s6 = Char.ToLower(s6);
            s6 = Char.ToUpper(s6);
            name1 = name1.ToLower();
            name1 = name1.ToUpper();
            //_____________________________________________
            // порівняння на лексикографічний порядок
            name1 = "good morning";
            lj = String.Compare(name1, "good morning"); // 0
            // String.Compare here is culture-sensitive and case-sensitive, so the result is
            // nonzero and its sign depends on the culture's case ordering; swapping the arguments
            // below flips the sign.
            lj = String.Compare(name1, "GOOD morNInG");

            lj = String.Compare("GOOD morNInG", name1);
            // порівняння без урахування регістру
            lj = String.Compare(name1, "GOOD morNInG", StringComparison.OrdinalIgnoreCase);
            slj1 = "ABCD";
            slj2 = "abcd";
            lj = slj1.CompareTo(slj2);
            lj = slj1.CompareTo(slj1);
            // порівняння через метод Equals
            B = slj2.Equals("abcd");

            // Equals is ordinal and case-sensitive, so "ABCD" against "abcd" is false.
            B = slj1.Equals("abcd");
            if (slj1.Equals("abc") )
            {/*  процедури для даного випадків  */
            }

            // False because case differs; the next line on "abcd" is true.
            B = slj1.EndsWith("cd");

            B = slj2.EndsWith("cd");
            B = slj1.StartsWith("AB"); // true
            B = slj2.StartsWith("AB"); // false
            B = slj2.StartsWith("AB", StringComparison.OrdinalIgnoreCase);
            // The branch is not entered, since "ABCD" does not end with "cd".
            if (slj1.StartsWith("AB") && slj1.EndsWith("cd"))
            { }
            //_____________________________________
            // Приклади пошукових  операцій
            S3 = "Перевірка правильності пошуку рядка у рядку, в тому числі з ускладненням";
            i11 = S3.IndexOf('р');
            // Gives 10, after "Перевірка" and its space.
            i11 = S3.IndexOf("пра");
            i11 = S3.IndexOf('р', 10);
            // The first "ря" is at 30; the next call starts at 31 and finds the second one at 38.
            i11 =  S3.IndexOf("ря");
            i11 = S3.IndexOf("ря", i11 + 1);
            // Searches only indices 25 to 34, so it finds 30; with a count of 5 the window ends at
            // 29 and the result is -1.
            i11 = S3.IndexOf("ря", 25, 10);
            i11 = S3.IndexOf("ря", 25, 5);
            // The upper-case pattern fails case-sensitively (-1); the OrdinalIgnoreCase overloads
            // below find 30.
            i11 = S3.IndexOf("РЯ", 25, 10);
            //
            // Поиск без чувствительности к регистру
            i11 = S3.IndexOf("РЯ", 25, 10, StringComparison.OrdinalIgnoreCase);
            i11 = S3.IndexOf("РЯ", StringComparison.OrdinalIgnoreCase);
            char[] bukvi = { ' ', ',', '.', '-', ':', ';' };
            // Returns the first position holding any listed char, here the space at 9.
            i11 = S3.IndexOfAny(bukvi);
            i11 = 0;
            //___________________________________________
            i11 = S3.IndexOf('е');
            i11 = S3.LastIndexOf('е');
            i11 = S3.IndexOf("ря");
            // Returns 38, the start of the last "ря".
            i11 = S3.LastIndexOf("ря");
            //________________________________

            // Видаліть фразу: ni
            i11 = name1.IndexOf("ni");
            // With name1 = "good morning", "ni" is at 8 and Remove(8) cuts to the end, leaving
            // "good mor".
            if (i11 >= 0) name1 = name1.Remove(i11);
            i11 = name1.IndexOf('d');
            // 'd' is at 3 and three chars are removed, giving "gooor"; Remove throws if index plus
            // count passes the end, which the >= 0 check does not cover.
            if (i11 >= 0) name1 = name1.Remove(i11, 3);
            // Gives "goo****or", which the Replace below turns into "goo----or".
            name1 = name1.Insert(3, "****");
            // Заміна у рядку ознаки
            name1 = name1.Replace('*', '-');
            // Застосування методу Replace
            S3 = S3.Replace("рядк", "стовпчик");
            //____________________________
            // Видалення множини 'розділів'
            PPS = " .,?><+-*/;:";
            // зробити масив символів
            str_array = S3.Split(PPS.ToCharArray());
            // Adjacent separators leave empty strings in the array; joining all parts with no
            // separator yields S3 with every listed char removed.
            str = String.Concat(str_array);
            // Спробуємо видалити множину 'розділів':
            // '(', ')', '(', ')'
            S3 =
        "Преревірка (з метою навчання) видалення дужок ((( () ) з тексту";
            // Each run of brackets produces empty entries; the RemoveEmptyEntries overload drops
            // them, and either way the concatenation keeps the text and spaces without the
            // brackets.
            str_array1 = S3.Split(")(".ToCharArray());
            str_array1 =
                S3.Split(")(".ToCharArray(),
                StringSplitOptions.RemoveEmptyEntries);
            str = String.Concat(str_array1);
            //__________________________________
            //   витяг підрядків
            //
            // Витягаємо ділянку рядка, починаючи з позиції 10
            str = S3.Substring(10);
            // Five chars from index 10; Substring throws if the range passes the end.
            str = S3.Substring(10,5);
            //___________________________
            // Операції з літерно - цифровими рядками
            s3 = '3';
            s4 = 'a';
            s = 'A';

            B = Char.IsDigit(s3);    // true
            B = Char.IsDigit(s4);    // false
            B = Char.IsLetter(s4);    // true
            B = Char.IsLetter(s);     // true
            B = Char.IsUpper(s4);     // false
            B = Char.IsUpper(s);      // true
            B = Char.IsLower(s4);     // true
            B = Char.IsLower(s);      // false
            if (Char.IsDigit(s3)  ) 
            { //    процедури для даного випадків 
            }
            // These overloads test the char at the given index: 's' at 7 is false, '1' at 7 is
            // true, 'm' at 2 is false.
            Bj = Char.IsDigit("sample string", 7); // false
            Bj = Char.IsDigit("sample 12 ", 7);  // true
            Bj = Char.IsDigit("sample 12 ", 2);  // false
            // Аналіз рядка на поуртка  літер, цифр, пробілів
            S1 = "sample 12.-";
            // The loop checks indices 0 to 9 of an 11-char string, so the final '-' is never
            // tested, and f1, f2 keep only the last iteration's results.
            for (j11 = 0; j11 < 10; j11++)
            {
                f1 = Char.IsLetterOrDigit(S1, j11);
                f2 = Char.IsWhiteSpace(S1, j11);
            }

            //___________________________
            //  Уявлення про Регулярные Вираження
            //Подготовительный  приклад
            regex = new Regex(@"\d+");
            // \d+ matches the first run of digits, so Value is "123".
            match = regex.Match("Text 123  text");
            if (match.Success)
            {
                Console.WriteLine(match.Value);
            }

            //Эффективные способы использования регулярных выражений
            string subject = "/content/alternate-1.aspx";
            // The pattern is anchored only at the end, so the leading "/" is skipped; group 1
            // captures letters, digits and hyphens between "content/" and ".aspx", here
            // "alternate-1".
            match = Regex.Match(subject, @"content/([A-Za-z0-9\-]+)\.aspx$",RegexOptions.IgnoreCase);
            if (match.Success)
            {
                string result = match.Groups[1].Value;
                Console.WriteLine(result);
            }
        }
    }
}
