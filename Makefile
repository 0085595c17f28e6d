# Builds the site's classes and the report viewer stand-in into the site's bin folder (src/bin/).
BIN = src/bin
VIEWER = $(BIN)/Telerik.ReportViewer.Html5.WebForms.dll
SITE = $(BIN)/PROJETO.dll
SOURCES = $(shell find src -name '*.cs' -not -path 'src/bin/*')

all: $(VIEWER) $(SITE)

$(VIEWER): stubs/Telerik.ReportViewer.Html5.WebForms.cs
	mkdir -p $(BIN)
	mcs -target:library -out:$@ -r:System.Web -r:System.Web.Extensions $<

$(SITE): $(SOURCES) $(VIEWER)
	mcs -target:library -nowarn:109 -out:$@ -r:System.Web -r:$(VIEWER) $(SOURCES)

clean:
	rm -rf $(BIN)

.PHONY: all clean
