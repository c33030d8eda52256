// Stand-in for the Android phone: the launcher and the phone's screen and touch on a terminal.
// It prints what the screen shows and takes one command a line from stdin:
//   screen | tap TEXT | tap X Y | hold TEXT MS | hold X Y MS | drag X1 Y1 X2 Y2 | type TEXT | back | sleep | resume | wait MS | quit
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var commands = new BlockingCollection<string>();
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    commands.Add(line);
                commands.CompleteAdding();
            }) { IsBackground = true }.Start();

            var phone = new Phone();
            phone.Pump(4000);
            Show(phone);
            while (phone.Running)
            {
                if (!commands.TryTake(out var command, 10))
                {
                    if (commands.IsCompleted)
                        break;
                    phone.Pump(10);
                    continue;
                }
                command = command.Trim();
                if (command.Length == 0)
                    continue;
                Console.WriteLine("> " + command);
                if (command == "quit")
                    break;
                if (!Run(phone, command))
                    Console.WriteLine("[phone] can't do: " + command);
                phone.Pump(command.StartsWith("wait") ? 0 : 700);
                if (phone.Running)
                    Show(phone);
            }
            if (!phone.Running)
                Console.WriteLine("[phone] the app has closed");
            phone.Shutdown();
            return 0;
        }

        static void Show(Phone phone)
        {
            Console.WriteLine("---------------- screen ----------------");
            Console.Write(phone.Screen());
            Console.WriteLine("----------------------------------------");
        }

        static bool Run(Phone phone, string command)
        {
            var space = command.IndexOf(' ');
            var verb = space < 0 ? command : command.Substring(0, space);
            var rest = space < 0 ? "" : command.Substring(space + 1).Trim();
            var numbers = Array.ConvertAll(rest.Split(' ', StringSplitOptions.RemoveEmptyEntries), s => int.TryParse(s, out var n) ? n : int.MinValue);
            bool allNumbers = numbers.Length > 0 && Array.TrueForAll(numbers, n => n != int.MinValue);
            switch (verb)
            {
                case "screen": return true;
                case "tap" when allNumbers && numbers.Length == 2: phone.Tap(numbers[0], numbers[1]); return true;
                case "tap": return phone.Tap(rest);
                case "hold" when allNumbers && numbers.Length == 3: phone.Tap(numbers[0], numbers[1], numbers[2]); return true;
                case "hold":
                    var last = rest.LastIndexOf(' ');
                    return last > 0 && int.TryParse(rest.Substring(last + 1), out var ms) && phone.Tap(rest.Substring(0, last), ms);
                case "drag" when allNumbers && numbers.Length == 4: phone.Drag(numbers[0], numbers[1], numbers[2], numbers[3]); return true;
                case "type": return phone.Type(rest);
                case "back": phone.Back(); return true;
                case "sleep": phone.Sleep(); return true;
                case "resume": phone.Resume(); return true;
                case "wait" when allNumbers: phone.Pump(numbers[0]); return true;
                default: return false;
            }
        }
    }
}
