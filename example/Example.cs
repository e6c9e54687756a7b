/*
 * Scans the save file named by the first argument for each occurrence of the second argument's
 * bytes. It prints each hit's offset and the name read there, and for hits that pass the weapon
 * check it follows the attribute head to list the attribute records.
 */
#:project ../src
using System;
using System.IO;
using System.Text;
using KingdomsofAmalurReckoningSaveEditer;

// Usage: dotnet run example/Example.cs -- SAVE NAME
public class Example
{
    public static void Main(string[] args)
    {
        AmalurByteReader reader = new AmalurByteReader();
        reader.BtList = File.ReadAllBytes(args[0]);
        byte[] nameBytes = Encoding.Default.GetBytes(args[1]);
        // The bound keeps each compared window inside the file, so a name longer than the file
        // gives no iterations.
        for (int index = 0; index + nameBytes.Length <= reader.BtList.Length; index++)
        {
            if (reader.BtList.AsSpan(index).StartsWith(nameBytes))
            {
                string name = reader.GetStringByIndexAndMinLength(index, nameBytes.Length);
                Console.WriteLine(index + ": " + name);
                if (reader.IsIndexAndLengthIsWeapon(index, name.Length))
                {
                    foreach (AttributeMemoryInfo info in reader.getAttDictionaryByAttHeadIndex(reader.getAttHeadByWeaponNameIndex(index)))
                    {
                        Console.WriteLine("    " + info.Index + ": " + info.Name);
                    }
                }
                else
                {
                    Console.WriteLine("    not a weapon");
                }
            }
        }
    }
}
