/*
 * Renders a Razor template of the Templates folder beside the program with a model.
 */
using FinanceManagement.MessageService.Constants;
using RazorLight;

namespace FinanceManagement.MessageService
{
    public static class TempateHelper
    {
        private static readonly RazorLightEngine Engine = new RazorLightEngineBuilder()
            .UseFileSystemProject(Path.Combine(AppContext.BaseDirectory, EmailTempatesConstants.Base), "")
            .UseMemoryCachingProvider()
            .Build();

        public static string RenderHTML<T>(string templateName, T model)
        {
            return Engine.CompileRenderAsync(templateName, model).Result;
        }
    }
}
