// Stand-in for the classroom platform's server, the teacher's program, which commands the students'
// machines and is not here. It runs in the student's own process: the allowed partners come from
// partners.txt beside the program, sent messages are printed on standard output, and the teacher's
// commands are read from standard input, a line each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace CommunicationPlatform
{
    public class MessagingPartner
    {
        public string Key { get; set; }
        public string Name { get; set; }
    }

    /// <summary>What the server calls on a connected student.</summary>
    public interface IStudentCallback
    {
        void InComingMessage(string msg);
        void SetActive(bool yes);
        void OpenMedia(string filename, string name);
        void ClearMedia();
        void Play();
        void Pause();
        void Stop();
        bool IsPlaying();
        void Lock();
        void UnLock();
        void LockControls(bool toLock);
    }

    public static class Client
    {
        public static readonly Server Server = new Server();
    }

    public class Server
    {
        private const string Help = "commands: message TEXT | open FILE NAME | clear | play | pause | stop | status | lock | unlock | lockcontrols on|off | messaging on|off";
        private IStudentCallback student;
        private Thread reader;

        /// <summary>Reads partners.txt anew on every call: a partner a line, key, tab, name.</summary>
        public List<MessagingPartner> ListAllowedMessagingPartners(string id)
        {
            return File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "partners.txt"))
                .Select(line => line.Split('\t'))
                .Where(parts => parts.Length > 1)
                .Select(parts => new MessagingPartner { Key = parts[0], Name = parts[1] })
                .ToList();
        }

        public void SendMessageTo(string fromId, string toKey, string text)
        {
            Console.WriteLine(fromId + " -> " + toKey + ": " + text);
        }

        /// <summary>Registers the student; the teacher's commands then reach it from standard input.</summary>
        public void Connect(string id, IStudentCallback callback)
        {
            student = callback;
            if (reader != null) return;
            reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    Command(line);
            }) { IsBackground = true };
            reader.Start();
        }

        /// <summary>Carries out one of the teacher's commands on the connected student.</summary>
        public void Command(string line)
        {
            line = line.Trim();
            var parts = line.Split(new[] { ' ' }, 3);
            string rest = line.Substring(parts[0].Length).Trim();
            switch (parts[0])
            {
                case "message": student.InComingMessage(rest); break;
                case "open": student.OpenMedia(parts.Length > 1 ? parts[1] : "", parts.Length > 2 ? parts[2] : ""); break;
                case "clear": student.ClearMedia(); break;
                case "play": student.Play(); break;
                case "pause": student.Pause(); break;
                case "stop": student.Stop(); break;
                case "status": Console.WriteLine(student.IsPlaying()); break;
                case "lock": student.Lock(); break;
                case "unlock": student.UnLock(); break;
                case "lockcontrols": student.LockControls(rest == "on"); break;
                case "messaging": student.SetActive(rest == "on"); break;
                default: Console.WriteLine(Help); break;
            }
        }
    }
}
