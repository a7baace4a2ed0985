/*
 * Forecast model: a list of sessions that the main form reads and writes as XML, and that
 * SaveToFile renders into a brace-nested text format. Each session block starts with its first
 * sample's values, followed by one "Minute=" block per sample. Values are scaled by 100 and
 * printed with two decimals in the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Globalization;

namespace AWG
{
    [Serializable]
    public class WeekendWeather
    {
        [NonSerialized]
        public List<Session> Sessions;

        public WeekendWeather() {
            Sessions = new List<Session>();
        }

        /// <summary>
        /// The getter returns the running program's title and version.
        /// </summary>
        public string Version {
            get { return Constants.AssemblyTitleWithVersion; }
            set { value = value; }
        }

        /// <summary>
        /// Get value string for Brarelor UI by enum
        /// </summary>
        /// <param name="session"></param>
        /// <param name="aspect"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private string GetValue(Session session, WeatherAspect aspect, int index)
        {
            // Graph values are scaled by 100 and always use a dot as the decimal separator,
            // whatever the locale: 0.235 prints as "23.50". TrackTemp is derived from the ambient
            // temperature plus 5, and an aspect not listed throws.
            SessionWeather weather = session.Weather;
            string valueString;

            switch (aspect) {
                case WeatherAspect.AmbientTemp:
                    valueString = "AmbientTemp=" + (weather.AmbientTemp[index] * 100).ToString("0.00", CultureInfo.InvariantCulture);
                    break;
                case WeatherAspect.Conditions:
                    valueString = "Conditions=" + (weather.Conditions[index] * 100).ToString("0.00", CultureInfo.InvariantCulture);
                    break;
                case WeatherAspect.OnPathWetness:
                    valueString = "OnPathWetness=" + (weather.OnPathWetness[index] * 100).ToString("0.00", CultureInfo.InvariantCulture);
                    break;
                case WeatherAspect.OffPathWetness:
                    valueString = "OffPathWetness=" + (weather.OnPathWetness[index] * 100).ToString("0.00", CultureInfo.InvariantCulture);
                    break;
                case WeatherAspect.TrackTemp:
                    valueString = "TrackTemp=" + ((weather.AmbientTemp[index] * 100) + 5).ToString("0.00", CultureInfo.InvariantCulture);
                    break;
                default:
                    throw new Exception();
            }
            
            return valueString;
        }

        public void SaveToFile(string filename) {
            // Avoid creating empty files
            if (Sessions.Count == 0)
                return;

            string weather = CreateWeather();
            // WriteAllText replaces any existing content at filename.
            System.IO.File.WriteAllText(filename, weather);
        }

        /// <summary>
        /// Builds the whole text by string concatenation: a Weather block holding one block per
        /// session, indented 4 spaces.
        /// </summary>
        private string CreateWeather() {
            string weather = "Weather\n";
            weather += "{\n";

            foreach (Session session in Sessions) {
                weather += GenerateSession(session, 4);
            }

            weather += "}\n";

            return weather;
        }

        /// <summary>
        /// Only the Conditions and AmbientTemp lines are written, each on its own line at the given
        /// indent.
        /// </summary>
        private string GetAllValues(Session session, int index, int indent) {
            string indentString = new string(' ', indent);
            string values = "";

            values += indentString + GetValue(session, WeatherAspect.Conditions, index) + "\n";
            values += indentString + GetValue(session, WeatherAspect.AmbientTemp, index) + "\n";
            return values;
        }

        /// <summary>
        /// Nests the per-sample blocks 4 spaces deeper than the session name, and their values 4
        /// spaces deeper again.
        /// </summary>
        private string GenerateSession(Session session, int indent) {
            string indentString = new string(' ', indent);
            string sessionWeather = indentString+ session.Name + "\n";
            sessionWeather += indentString + "{\n";

            sessionWeather += GetAllValues(session, 0, indent+4);
            sessionWeather += "\n";

            SessionWeather weather = session.Weather;
            string innerIndentString = new string(' ', indent + 4);
            for (int i = 0; i < weather.AmbientTemp.Length; i++) {
                // Samples are spread evenly over the session. With Duration 60 and 5 samples, the
                // minutes are 0, 15, 30, 45 and 60, so the last sample lands on the session's end.
                sessionWeather += innerIndentString + "Minute=" + ((i * session.Duration) / (weather.AmbientTemp.Length - 1)).ToString("0.00", CultureInfo.InvariantCulture) + "\n";
                sessionWeather += innerIndentString + "{\n";

                sessionWeather += GetAllValues(session, i, indent+8);

                sessionWeather += innerIndentString + "}\n";
            }

            sessionWeather += indentString + "}\n\n";

            return sessionWeather;
        }
    }
}
