/*
 * Ten help link kinds numbered 0 to 9, so ReportProblem is 9.
 */
namespace Planet.Enums.View {
    public enum HelpType {
        Wiki,
        Forum,
        Videos,
        WebSite,
        Updates,
        Facebook,
        Twitter,
        Support,
        Everyplay,
        ReportProblem
    }
}
