# make test: builds everything and runs the tests; make run [FORM=ACAAM01]: builds and starts AC.exe.
# Under Mono; on a machine without a display, prefix with xvfb-run -a.
export MONO_IOMAP = all
RUNNER = $$(find $(HOME)/.nuget/packages/xunit.runner.console/2.9.3 -name xunit.console.exe -path '*net472*' | head -1)

.PHONY: build test run
build:
	dotnet build tests/AC.Tests/AC.Tests.csproj

test: build
	cd tests/AC.Tests/bin/Debug/net48 && mono $(RUNNER) AC.Tests.dll -parallel none -xml $(CURDIR)/test-results.xml

run:
	dotnet build src/AC.csproj
	cd src/bin/Debug/net48 && mono AC.exe $(FORM)
